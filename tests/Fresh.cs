using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts on an empty engine with no saved preferences.</summary>
public abstract class Fresh
{
	protected Fresh ()
	{
		Engine.Reset ();
		PlayerPrefs.DeleteAll ();
		AdsManager.Instance.Calls.Clear ();
	}

	/// <summary>Stores key, value pairs as the menus would.</summary>
	protected static void Prefs (params object[] pairs)
	{
		for (int i = 0; i < pairs.Length; i += 2)
			PlayerPrefs.SetInt ((string)pairs [i], (int)pairs [i + 1]);
	}

	protected static int[] Active (GameObject[] objects)
	{
		List<int> on = new List<int> ();
		for (int i = 0; i < objects.Length; i++)
			if (objects [i].activeSelf)
				on.Add (i);
		return on.ToArray ();
	}
}
