using System;
using UnityEngine;

/// <summary>
/// The start: plays story level N (1-10) with bus 0 on the engine stand-in. It stores what the
/// menus would, loads the level, drives the bus into each stop in turn (held in the stop's trigger
/// for 200 physics steps), and prints the HUD after each stop and the panel and cash at the end.
/// </summary>
static class Program
{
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
		Level.Play (6);

		for (int stop = 1; PlayerPrefs.GetInt ("Number_Of_Stop") > 0; stop++) {
			Level.Play (20);
			string tag = stop == 1 ? "L1_stop1" : "L1_stop2";
			level.Hold (tag);
			Level.Play (2);
			Console.WriteLine ("Stop " + stop + " (" + tag + "): time " + level.Timer.Time_Is.text + ", passengers "
				+ level.Setup.Pessagners.text + ", extra " + level.Setup.Extra.text + ", late " + level.Setup.Stop_Late_mintue.text
				+ ", mistakes " + level.Setup.Mistake_.text + ", score " + level.Setup.Score_is.text + ", on board ["
				+ Fine_On_hit_Other.Fine_On_hit_Other_Obj.Number_of_Pessg.text + "], stops left "
				+ PlayerPrefs.GetInt ("Number_Of_Stop"));
		}
		Level.Play (4);
		Panel_Handler panels = level.Panels;
		foreach (GameObject panel in new[] { panels.Pause_Panel, panels.Fail_Panel, panels.Comp_Panel, panels.Rac_Comp_Panel, panels.Rac_Fail_Panel })
			if (panel.activeSelf)
				Console.WriteLine ("Panel: " + panel.name);
		Console.WriteLine ("Score " + PlayerPrefs.GetInt ("Current_Scroe") + ", Cash " + PlayerPrefs.GetInt ("Cash"));
		return 0;
	}
}
