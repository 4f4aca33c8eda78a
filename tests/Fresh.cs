using System;
using System.Collections.Generic;
using System.Reflection;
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

	/// <summary>An inactive object carrying a new T whose unset object fields each get a new object
	/// of their type (a component's inactive), as a scene links them; the test finishes wiring it and
	/// switches it on.</summary>
	protected static T Make<T> () where T : Component
	{
		GameObject g = new GameObject (typeof(T).Name);
		g.SetActive (false);
		T made = g.AddComponent<T> ();
		foreach (FieldInfo f in typeof(T).GetFields ())
			if (!f.IsStatic && f.GetValue (made) == null) {
				if (f.FieldType == typeof(GameObject))
					f.SetValue (made, new GameObject (f.Name));
				else if (typeof(Component).IsAssignableFrom (f.FieldType)) {
					GameObject part = new GameObject (f.Name);
					part.SetActive (false);
					f.SetValue (made, part.AddComponent (f.FieldType));
				}
			}
		return made;
	}

	/// <summary>Switches the objects on and plays their first frame.</summary>
	protected static void Begin (params Component[] parts)
	{
		foreach (Component c in parts)
			c.gameObject.SetActive (true);
		Level.Play (0.02f);
	}

	/// <summary>A collider on a new object with the tag.</summary>
	protected static Collider Touching (string tag)
	{
		GameObject g = new GameObject (tag);
		g.tag = tag;
		return g.AddComponent<Collider> ();
	}

	/// <summary>Plays the seconds frame by frame; true when the condition held at any frame.</summary>
	protected static bool Ever (float seconds, Func<bool> condition)
	{
		bool seen = false;
		for (int i = 0; i < (int)Math.Round (seconds * 50); i++) {
			Engine.Frame (0.02f);
			seen |= condition ();
		}
		return seen;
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
