using System;
using UnityEngine;

/// <summary>
/// The start: plays story level N (1-10) with bus 0 on the engine stand-in. It stores what the
/// menus would, loads the level, drives the bus into each stop in turn (held in the stop's trigger
/// for 200 physics steps, one a frame at 50 frames a second), and prints the HUD after each stop
/// and the panel and cash at the end.
/// </summary>
static class Program
{
	const float Step = 0.02f;

	static int Main (string[] args)
	{
		int number;
		if (args.Length != 1 || !int.TryParse (args [0], out number) || number < 1 || number > 10) {
			Console.Error.WriteLine ("usage: dotnet run --project example -- N   (a story level, 1-10)");
			return 2;
		}
		PlayerPrefs.SetInt ("First Time", 1);
		PlayerPrefs.SetInt ("BG_music", 1);
		PlayerPrefs.SetInt ("Bus", 0);
		PlayerPrefs.SetInt ("Free_mode", 0);
		PlayerPrefs.SetInt ("Rac_Level_is", 0);
		PlayerPrefs.SetInt ("Level_is", number);
		Level level = Level.Load ();
		Run (level, 6);

		for (int stop = 1; PlayerPrefs.GetInt ("Number_Of_Stop") > 0; stop++) {
			Run (level, 20);
			string tag = stop == 1 ? "L1_stop1" : "L1_stop2";
			GameObject trigger = new GameObject (tag);
			trigger.tag = tag;
			Collider collider = trigger.AddComponent<Collider> ();
			for (int physicsStep = 0; physicsStep <= 200; physicsStep++) {
				level.Bus.SendMessage ("OnTriggerStay", collider);
				Engine.Frame (Step);
			}
			level.Bus.SendMessage ("OnTriggerExit", collider);
			Run (level, 2);
			Console.WriteLine ("Stop " + stop + " (" + tag + "): time " + level.Timer.Time_Is.text + ", passengers "
				+ level.Setup.Pessagners.text + ", extra " + level.Setup.Extra.text + ", late " + level.Setup.Stop_Late_mintue.text
				+ ", mistakes " + level.Setup.Mistake_.text + ", score " + level.Setup.Score_is.text + ", on board "
				+ Fine_On_hit_Other.Fine_On_hit_Other_Obj.Number_of_Pessg.text.Trim () + ", stops left "
				+ PlayerPrefs.GetInt ("Number_Of_Stop"));
		}
		Run (level, 4);
		Panel_Handler panels = level.Panels;
		foreach (GameObject panel in new[] { panels.Pause_Panel, panels.Fail_Panel, panels.Comp_Panel, panels.Rac_Comp_Panel, panels.Rac_Fail_Panel })
			if (panel.activeSelf)
				Console.WriteLine ("Panel: " + panel.name);
		Console.WriteLine ("Score " + PlayerPrefs.GetInt ("Current_Scroe") + ", Cash " + PlayerPrefs.GetInt ("Cash"));
		return 0;
	}

	static void Run (Level level, float seconds)
	{
		for (float t = 0; t < seconds; t += Step)
			Engine.Frame (Step);
	}
}
