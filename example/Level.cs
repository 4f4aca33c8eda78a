using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The "RCC Game_Level" scene built in code, as its scene file would lay it out: every object is
/// made inactive, its fields are set, and Load then activates the ones the scene has on, in order,
/// so that each script wakes with its fields in place.
/// </summary>
public class Level
{
	readonly List<GameObject> shown = new List<GameObject> ();

	public Panel_Handler Panels;
	public Timer Timer;
	public fade_out Fade;
	public new_Game_Paly_Bg_Script Music;
	public Gmae_Palye Setup;
	public Camera_Envirorment Environment;
	public Traffic_handler Traffic;

	/// <summary>Loads the level as the menus do, then builds and starts its objects.</summary>
	public static Level Load ()
	{
		Application.LoadLevel ("RCC Game_Level");
		Engine.Frame (0);
		Level level = new Level ();
		level.Build ();
		foreach (GameObject g in level.shown)
			g.SetActive (true);
		return level;
	}

	/// <summary>The bus that the level set up, tagged Player.</summary>
	public GameObject Bus { get { return GameObject.FindGameObjectWithTag ("Player"); } }

	/// <summary>Plays the given seconds of game time at 50 frames a second.</summary>
	public static void Play (float seconds)
	{
		for (int i = 0; i < (int)System.Math.Round (seconds * 50); i++)
			Engine.Frame (0.02f);
	}

	/// <summary>Drives the bus into a new trigger tagged tag and holds it there for 200 physics
	/// steps, one a frame, then out. The step after the 200th is the one that finds 200.</summary>
	public GameObject Hold (string tag)
	{
		GameObject trigger = new GameObject (tag);
		trigger.tag = tag;
		Collider collider = trigger.AddComponent<Collider> ();
		for (int step = 0; step <= 200; step++) {
			Bus.SendMessage ("OnTriggerStay", collider);
			Engine.Frame (0.02f);
		}
		Bus.SendMessage ("OnTriggerExit", collider);
		return trigger;
	}

	GameObject Make (string name, bool on = false, string tag = "Untagged")
	{
		GameObject g = new GameObject (name);
		g.SetActive (false);
		g.tag = tag;
		if (on)
			shown.Add (g);
		return g;
	}

	T Add<T> (string name) where T : Component
	{
		return Make (name, true).AddComponent<T> ();
	}

	GameObject[] Many (string name, int count)
	{
		GameObject[] all = new GameObject[count];
		for (int i = 0; i < count; i++)
			all [i] = Make (name + i);
		return all;
	}

	/// <summary>Sets a private serialized field, as the scene file does.</summary>
	static void Serialized (object target, string field, object value)
	{
		target.GetType ().GetField (field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue (target, value);
	}

	void Build ()
	{
		Panels = Add<Panel_Handler> ("Panel_Handler");
		Panels.Pause_Panel = Make ("Pause_Panel");
		Panels.Fail_Panel = Make ("Fail_Panel");
		Panels.Comp_Panel = Make ("Comp_Panel");
		Panels.Rac_Comp_Panel = Make ("Rac_Comp_Panel");
		Panels.Rac_Fail_Panel = Make ("Rac_Fail_Panel");
		Panels.Loading_Panel = Make ("Loading_Panel", true);

		Timer = Add<Timer> ("Timer");
		Timer.Time_Is = Add<Text> ("Time_Is");
		Timer.Panel_Handler_ = Panels;

		Fade = Add<fade_out> ("fade_out");
		Fade.Fade_Image = Make ("Fade_Image");
		Music = Add<new_Game_Paly_Bg_Script> ("Level_Music");

		Setup = Add<Gmae_Palye> ("Gmae_Palye");
		Setup.Pessagners = Add<Text> ("Pessagners");
		Setup.Extra = Add<Text> ("Extra");
		Setup.Stop_Late_mintue = Add<Text> ("Stop_Late_mintue");
		Setup.Mistake_ = Add<Text> ("Mistake_");
		Setup.Score_is = Add<Text> ("Score_is");
		Setup.Total_cah = Add<Text> ("Total_cah");
		Setup.Rac_Score = Add<Text> ("Rac_Score");
		Setup.camera_ = Many ("camera_", 6);
		Setup.Levels_ = Many ("Levels_", 11);
		Setup.Racing_Levels_ = Many ("Racing_Levels_", 6);
		Setup.L_8_Pos = Make ("L_8_Pos");
		Setup.L_8_Pos.transform.position = new Vector3 (120, 0, -40);
		Setup.R_1_3_Pos = Make ("R_1_3_Pos");
		Setup.R_1_3_Pos.transform.position = new Vector3 (300, 0, 10);
		Setup.R_4_5_pos = Make ("R_4_5_pos");
		Setup.R_4_5_pos.transform.position = new Vector3 (-200, 0, 60);
		Setup.Level1_Instruct = Make ("Level1_Instruct");
		Setup.Level1_Instruct2 = Make ("Level1_Instruct2");
		Setup.Level1_Instruct3 = Make ("Level1_Instruct3");
		Setup.Level1_Instruct4 = Make ("Level1_Instruct4");

		Environment = Add<Camera_Envirorment> ("Camera_Envirorment");
		Environment.Directional_light = Make ("Directional_light", true);
		Environment.Directional_light.AddComponent<Light> ();
		for (int i = 0; i < 5; i++)
			Make ("Particle" + i, true).transform.parent = Environment.transform;
		Serialized (Environment, "Particle_Sys", new Transform[5]);
		Environment.Night = new Material ("Night");
		Environment.Night_Snow = new Material ("Night_Snow");
		Environment.Snow = new Material ("Snow");
		Environment.could = new Material ("could");

		Traffic = Add<Traffic_handler> ("Traffic_handler");
		Traffic.Parent_Traffic = Make ("Parent_Traffic", true);
		Traffic.Signal_Free = Make ("Signal_Free", true);
		Traffic.Level_5_traffic = Many ("Level_5_traffic", 6);

		// Six buses, each with its own body, scoring and tank; Gmae_Palye turns on the chosen one.
		Image fuel = Add<Image> ("F_Bar_Image");
		Setup.Bus_ = new GameObject[6];
		Fine_On_hit_Other first = null;
		for (int i = 0; i < 6; i++) {
			GameObject bus = Setup.Bus_ [i] = Make ("Bus_" + i, false, "Player");
			bus.AddComponent<Rigidbody> ();
			Fine_On_hit_Other scoring = bus.AddComponent<Fine_On_hit_Other> ();
			if (first == null)
				Wire (first = scoring);
			else
				foreach (FieldInfo f in typeof(Fine_On_hit_Other).GetFields (BindingFlags.Instance | BindingFlags.Public))
					f.SetValue (scoring, f.GetValue (first));
			bus.AddComponent<Fule_Bar> ().F_Bar_Image = fuel;
		}
	}

	void Wire (Fine_On_hit_Other stops)
	{
		stops.panel_handler_Obj = Panels;
		stops.Passenger = Many ("Passenger", 3);
		stops.Pesg_For_Bus_1 = Make ("Pesg_For_Bus_1");
		stops.Pesg_For_Bus_2 = Make ("Pesg_For_Bus_2");
		stops.Pesg_For_Bus_3 = Make ("Pesg_For_Bus_3");
		stops.Droping = Make ("Droping");
		stops.Picking = Make ("Picking");
		stops.Pick_DropImg = Make ("Pick_DropImg");
		stops.Petrol = Make ("Petrol");
		stops.Emoji_number1 = Make ("Emoji_number1");
		stops.Emoji_number2 = Make ("Emoji_number2");
		stops.Emoji_number3 = Make ("Emoji_number3");
		stops.Fifty_Minus = Make ("Fifty_Minus");
		stops.Number_of_Pessg = Add<Text> ("Number_of_Pessg");
	}
}
