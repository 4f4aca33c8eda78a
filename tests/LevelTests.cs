/*
 * Builds the game level with Level.Load from preferences stored as the menus store them, plays
 * frames, and asserts on the setup, environment, traffic, fuel, timer, stops, scoring, panels and
 * ads. Most tests go through Start, which stores the prefs, loads and plays one 0.02 s frame.
 * Tests that must change objects before that first frame load and play by themselves. Scores and
 * counters are read back from PlayerPrefs, and the scoring object is reached through its static
 * instance.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The game level as the example builds it.</summary>
public class LevelTests : Fresh
{
	/// <summary>
	/// The prefs are stored before Load and the first frame, so the setup sees them.
	/// </summary>
	static Level Start (params object[] prefs)
	{
		Prefs (prefs);
		Level level = Level.Load ();
		Level.Play (0.02f);
		return level;
	}

	/// <summary>
	/// The getter reads the static on each use rather than caching it, so each test sees the
	/// instance its own level set.
	/// </summary>
	static Fine_On_hit_Other Scoring { get { return Fine_On_hit_Other.Fine_On_hit_Other_Obj; } }

	/// <summary>
	/// Index 1 of the bus and camera arrays follows the Bus pref 1, and index 8 of the levels
	/// follows Level_is 8; the bus stands on the level 8 marker. Current_Scroe and Mistake are
	/// stored as 70 and 2, yet both texts are expected to read 0 at the start. Level 8 sets
	/// Number_Of_Stop to 5.
	/// </summary>
	[Fact]
	public void Setup_turns_on_the_chosen_bus_and_level_and_shows_one_instruction_for_5_s ()
	{
		Level level = Start ("Level_is", 8, "Bus", 1, "Current_Scroe", 70, "Mistake", 2);
		Gmae_Palye setup = level.Setup;
		Assert.Equal (new[] { 1 }, Active (setup.Bus_));
		Assert.Equal (new[] { 1 }, Active (setup.camera_));
		Assert.Equal (new[] { 8 }, Active (setup.Levels_));
		Assert.Equal (setup.L_8_Pos.transform.position, setup.Bus_ [1].transform.position);
		Assert.Equal (5, PlayerPrefs.GetInt ("Number_Of_Stop"));
		Assert.Equal ("0", setup.Score_is.text);
		Assert.Equal ("0", setup.Mistake_.text);
		Assert.False (level.Panels.Loading_Panel.activeSelf);
		Assert.True (setup.Level1_Instruct2.activeSelf);
		// The instruction shows for 5 s. Aasume then takes effect only after a frame, because a
		// scene change happens at the end of the frame.
		Level.Play (5);
		Assert.False (setup.Level1_Instruct2.activeSelf);
		setup.Aasume ();
		Level.Play (0.02f);
		Assert.Equal ("RCC_Bus_selection", Application.loadedLevelName);
	}

	[Fact]
	public void Setup_hides_the_objects_of_every_other_level ()
	{
		Prefs ("Level_is", 3);
		Level level = Level.Load ();
		// Level 7's objects are switched on after Load but before the first frame, so this test
		// shows that the setup itself switches off every level but the chosen one.
		level.Setup.Levels_ [7].SetActive (true);
		Level.Play (0.02f);
		Assert.Equal (new[] { 3 }, Active (level.Setup.Levels_));
	}

	[Fact]
	public void Race_1_starts_the_bus_30_units_before_its_marker_turned_270_degrees ()
	{
		Gmae_Palye setup = Start ("Rac_Level_is", 1, "Bus", 0).Setup;
		// The expected start is the marker moved 30 units along -x, facing a yaw of 270.
		Vector3 start = setup.R_1_3_Pos.transform.position + new Vector3 (-30, 0, 0);
		Assert.Equal (start, setup.Bus_ [0].transform.position);
		Assert.Equal (270, setup.Bus_ [0].transform.eulerAngles.y, 3);
		Assert.Equal (new[] { 1 }, Active (setup.Racing_Levels_));
	}

	/// <summary>
	/// shown counts from 1 over the four instructions: free mode shows the fourth, a race the
	/// third, level 5 the first and level 6 the second. shown - 1 turns it into the Active index.
	/// </summary>
	[Theory]
	[InlineData (1, 0, 0, 4)]
	[InlineData (0, 2, 3, 3)]
	[InlineData (0, 0, 5, 1)]
	[InlineData (0, 0, 6, 2)]
	public void Setup_shows_the_instruction_of_the_mode (int free, int race, int number, int shown)
	{
		Gmae_Palye setup = Start ("Free_mode", free, "Rac_Level_is", race, "Level_is", number).Setup;
		GameObject[] all = { setup.Level1_Instruct, setup.Level1_Instruct2, setup.Level1_Instruct3, setup.Level1_Instruct4 };
		Assert.Equal (new[] { shown - 1 }, Active (all));
	}

	/// <summary>
	/// The environment's first five children are the weather particles, compared by index. Level 4
	/// shows child 4, level 8 children 2 and 4, and level 10 child 2 with a light of 0.6. A race or
	/// free mode shows none under the Night sky.
	/// </summary>
	[Theory]
	[InlineData (4, 0, 0, "Snow", 0f, new[] { 4 })]
	[InlineData (8, 0, 0, "Night_Snow", 0f, new[] { 2, 4 })]
	[InlineData (10, 0, 0, "could", 0.6f, new[] { 2 })]
	[InlineData (0, 5, 0, "Night", 0f, new int[0])]
	[InlineData (0, 0, 1, "Night", 0f, new int[0])]
	public void Environment_sets_sky_light_and_weather_for_the_level (int number, int race, int free, string sky, float light, int[] particles)
	{
		Level level = Start ("Level_is", number, "Rac_Level_is", race, "Free_mode", free);
		Transform environment = level.Environment.transform;
		Assert.Equal (sky, RenderSettings.skybox.name);
		Assert.Equal (light, level.Environment.Directional_light.GetComponent<Light> ().intensity);
		Assert.Equal (particles, Active (Enumerable.Range (0, 5).Select (i => environment.GetChild (i).gameObject).ToArray ()));
	}

	[Theory]
	[InlineData (1, 0, 0, true, false, false, new int[0])]
	[InlineData (0, 1, 0, false, true, true, new[] { 0, 1, 2, 3 })]
	[InlineData (0, 0, 5, true, true, false, new[] { 1 })]
	[InlineData (0, 0, 6, true, true, false, new[] { 2 })]
	[InlineData (0, 0, 2, false, true, false, new int[0])]
	public void Traffic_turns_on_the_groups_of_the_level (int race, int free, int number, bool parentBefore, bool parent, bool signal, int[] groups)
	{
		Prefs ("Rac_Level_is", race, "Free_mode", free, "Level_is", number);
		Traffic_handler traffic = Level.Load ().Traffic;
		// The parent is set to parentBefore and every level-5 group is switched on before the
		// first frame, so each row shows what the setup switches off. A race turns the parent off,
		// free mode keeps all four groups and the free signal, levels 5 and 6 keep group 1 or 2,
		// and level 2 keeps none.
		traffic.Parent_Traffic.SetActive (parentBefore);
		foreach (GameObject g in traffic.Level_5_traffic)
			g.SetActive (true);
		Level.Play (0.02f);
		Assert.Equal (parent, traffic.Parent_Traffic.activeSelf);
		Assert.Equal (signal, traffic.Signal_Free.activeSelf);
		Assert.Equal (groups, Active (traffic.Level_5_traffic));
	}

	[Fact]
	public void An_empty_tank_freezes_the_bus_and_fails_the_level_half_a_second_later ()
	{
		Level level = Start ("Level_is", 1);
		// Level 1 starts with 0.1 in Input_2. Emptying it freezes every rigidbody axis on the next
		// frame, while the fail panel and a timeScale of 0 come only 0.5 s later.
		Assert.Equal (0.1f, Fule_Bar.Fule_Bar_obj.Input_2);
		Fule_Bar.Fule_Bar_obj.Input_2 = 0;
		Level.Play (0.02f);
		Assert.Equal (RigidbodyConstraints.FreezeAll, level.Bus.GetComponent<Rigidbody> ().constraints);
		Assert.False (level.Panels.Fail_Panel.activeSelf);
		Level.Play (0.5f);
		Assert.True (level.Panels.Fail_Panel.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	/// <summary>
	/// The tank is emptied the same way, but in free mode or a race the bus must stay unconstrained
	/// for 1 s and show no fail panel.
	/// </summary>
	[Theory]
	[InlineData (1, 0)]
	[InlineData (0, 2)]
	public void An_empty_tank_in_free_mode_or_a_race_changes_nothing (int free, int race)
	{
		Level level = Start ("Level_is", 1, "Free_mode", free, "Rac_Level_is", race);
		Fule_Bar.Fule_Bar_obj.Input_2 = 0;
		Level.Play (1);
		Assert.Equal (RigidbodyConstraints.None, level.Bus.GetComponent<Rigidbody> ().constraints);
		Assert.False (level.Panels.Fail_Panel.activeSelf);
	}

	[Fact]
	public void Level_2_starts_with_a_full_tank ()
	{
		Prefs ("Level_is", 2);
		Level level = Level.Load ();
		Fule_Bar fuel = level.Setup.Bus_ [0].GetComponent<Fule_Bar> ();
		// The bar image is set to 0.3 before the first frame, so the test shows that level 2
		// refills both the value and the image to 1.
		fuel.F_Bar_Image.fillAmount = 0.3f;
		Level.Play (0.02f);
		Assert.Equal (1, fuel.Input_2);
		Assert.Equal (1, fuel.F_Bar_Image.fillAmount);
	}

	[Fact]
	public void The_timer_counts_down_at_half_speed ()
	{
		Level level = Start ("Level_is", 1);
		Level.Play (10);
		// 55 is 60 less half of the 10 s played.
		Assert.Equal ("55 s", level.Timer.Time_Is.text);
	}

	[Theory]
	[InlineData (1, 0, "Free")]
	[InlineData (0, 3, "Race")]
	public void The_timer_shows_the_mode_instead_of_a_time (int free, int race, string shown)
	{
		Level level = Start ("Level_is", 1, "Free_mode", free, "Rac_Level_is", race);
		Level.Play (1);
		Assert.Equal (shown, level.Timer.Time_Is.text);
	}

	/// <summary>
	/// With a level time of 60, the first stop records 53 as its start time and 23 extra points,
	/// which fits 30 - (60 - 53). Level 1's stop count drops from 2 to 1.
	/// </summary>
	[Fact]
	public void A_first_stop_picks_up_three_passengers_behind_a_fade ()
	{
		Level level = Start ("Level_is", 1, "Time_Is_this", 60);
		Level.Play (9);
		GameObject stop = level.Hold ("L1_stop1");
		Assert.True (Scoring.Pesg_For_Bus_1.activeSelf);
		Assert.True (Scoring.Picking.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("Number_Of_Stop"));
		Assert.Equal (53, PlayerPrefs.GetInt ("Start_ing_time_IS"));
		Assert.Equal (23, PlayerPrefs.GetInt ("Extra_POINT"));
		Level.Play (1.6f);
		Assert.True (level.Fade.Fade_Image.activeSelf);
		Assert.Equal ("3", Scoring.Number_of_Pessg.text);
		// A destroyed object converts to false, so this asserts that the stop marker is gone after
		// 1.6 s.
		Assert.False (stop);
		Level.Play (2);
		Assert.False (level.Fade.Fade_Image.activeSelf);
		Assert.False (Scoring.Picking.activeSelf);
	}

	[Fact]
	public void Later_stops_seat_three_passengers_and_the_last_completes_the_level ()
	{
		Level level = Start ("Level_is", 2);
		level.Hold ("L1_stop1");
		Level.Play (4);
		level.Hold ("L1_stop2");
		Assert.Equal (3, PlayerPrefs.GetInt ("Pessagners"));
		// Level 2's second stop seats three passengers, shows passengers 0 to 2 and sets the score
		// to the extra points plus 30.
		Assert.Equal (PlayerPrefs.GetInt ("Extra_POINT") + 30, PlayerPrefs.GetInt ("Current_Scroe"));
		Assert.Equal (new[] { 0, 1, 2 }, Active (Scoring.Passenger));
		Assert.True (Scoring.Pick_DropImg.activeSelf);
		Level.Play (2);
		Assert.Equal ("4", Scoring.Number_of_Pessg.text);
		Level.Play (2);
		// Holding the second stop again brings the stop count to 0 and shows the drop-off, and the
		// complete panel appears only 3 s later.
		level.Hold ("L1_stop2");
		Assert.Equal (0, PlayerPrefs.GetInt ("Number_Of_Stop"));
		Assert.True (Scoring.Droping.activeSelf);
		Assert.False (level.Panels.Comp_Panel.activeSelf);
		Level.Play (3);
		Assert.True (level.Panels.Comp_Panel.activeSelf);
	}

	[Fact]
	public void A_stop_fires_on_the_step_after_200_inside_and_leaving_starts_the_count_again ()
	{
		Level level = Start ("Level_is", 1);
		Collider stop = Touching ("L1_stop1");
		// 150 stays followed by an exit reset the count. So 200 fresh stays still leave
		// Number_Of_Stop at 2, and only the 201st stay fires the stop.
		for (int step = 0; step < 150; step++)
			level.Bus.SendMessage ("OnTriggerStay", stop);
		level.Bus.SendMessage ("OnTriggerExit", stop);
		for (int step = 0; step < 200; step++)
			level.Bus.SendMessage ("OnTriggerStay", stop);
		Assert.Equal (2, PlayerPrefs.GetInt ("Number_Of_Stop"));
		level.Bus.SendMessage ("OnTriggerStay", stop);
		Assert.Equal (1, PlayerPrefs.GetInt ("Number_Of_Stop"));
	}

	[Fact]
	public void A_second_stop_before_any_first_stop_does_nothing ()
	{
		// Without a first stop, holding the second stop for 2 s changes nothing: the stop remains,
		// the count stays 2 and no passenger is seated.
		Level level = Start ("Level_is", 1);
		GameObject stop = level.Hold ("L1_stop2");
		Level.Play (2);
		Assert.True (stop);
		Assert.Equal (2, PlayerPrefs.GetInt ("Number_Of_Stop"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Pessagners"));
	}

	/// <summary>
	/// The rows fit 30 minus the whole seconds since the stop's start time. 50 - 30 = 20 gives 10,
	/// and 50 - 5 = 45 gives -15, which sets Stop_Late and adds no extra points. A start of 0 takes
	/// the level time instead, 60 - 40 = 20 giving 10, and a start of -1 expects the full 30.
	/// </summary>
	[Theory]
	[InlineData (50, 0, 30.5f, 10, 10, 0)]
	[InlineData (50, 0, 5.5f, -15, 0, 1)]
	[InlineData (0, 60, 40.5f, 10, 10, 0)]
	[InlineData (-1, 0, 30.5f, 30, 30, 0)]
	public void Stop_time_is_scored_against_30_units (int start, int levelTime, float now, int score, int extra, int late)
	{
		Start ("Level_is", 1);
		Prefs ("Start_ing_time_IS", start, "Time_Is_this", levelTime);
		Timer.time_obj.Current_Time = now;
		// The clock is set on the timer's static instance first, and then Calculation_Time is sent
		// as a message to the scoring object.
		Scoring.gameObject.SendMessage ("Calculation_Time");
		Assert.Equal (score, PlayerPrefs.GetInt ("Current_Scroe"));
		Assert.Equal (extra, PlayerPrefs.GetInt ("Extra_POINT"));
		Assert.Equal (late, PlayerPrefs.GetInt ("Stop_Late"));
	}

	[Fact]
	public void Each_crash_costs_50_points_and_a_mistake_and_steps_the_emoji ()
	{
		Level level = Start ("Level_is", 1);
		GameObject car = new GameObject ("car");
		car.tag = "Other_Car";
		Collision hit = new Collision (car.AddComponent<Collider> ());
		GameObject[] emoji = { Scoring.Emoji_number1, Scoring.Emoji_number2, Scoring.Emoji_number3 };
		// Each hit by an Other_Car costs 50 points and one mistake, and it shows only the emoji
		// for that crash count, index i for crash i + 1. Three hits give -150 and 3.
		for (int i = 0; i < 3; i++) {
			level.Bus.SendMessage ("OnCollisionEnter", hit);
			Assert.Equal (new[] { i }, Active (emoji));
		}
		Assert.True (Scoring.Fifty_Minus.activeSelf);
		Assert.Equal (-150, PlayerPrefs.GetInt ("Current_Scroe"));
		Assert.Equal (3, PlayerPrefs.GetInt ("Mistake"));
	}

	[Fact]
	public void A_petrol_station_fills_the_tank_for_100_points ()
	{
		Level level = Start ("Level_is", 1);
		// Holding a petrol station fills Input_2 to 1 and charges 100 points. The station is still
		// there at once and gone after 1 s.
		GameObject station = level.Hold ("Petrol");
		Assert.Equal (1, Fule_Bar.Fule_Bar_obj.Input_2);
		Assert.Equal (-100, PlayerPrefs.GetInt ("Current_Scroe"));
		Assert.True (Scoring.Petrol.activeSelf);
		Assert.True (station);
		Level.Play (1);
		Assert.False (station);
	}

	[Fact]
	public void Completing_a_level_adds_500_and_pays_the_score_as_cash ()
	{
		Level level = Start ("Level_is", 1);
		Prefs ("Current_Scroe", 120, "Cash", 1000);
		// 120 + 500 = 620 becomes the score and is paid into the cash, so 1000 + 620 = 1620. Level
		// 1 records one completed level and stops time.
		level.Bus.SendMessage ("Complete");
		Assert.Equal (1, PlayerPrefs.GetInt ("num_Of_Level_Comp"));
		Assert.Equal (620, PlayerPrefs.GetInt ("Current_Scroe"));
		Assert.Equal (1620, PlayerPrefs.GetInt ("Cash"));
		Assert.True (level.Panels.Comp_Panel.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void Completing_takes_a_negative_score_from_the_cash_and_never_lowers_progress ()
	{
		Level level = Start ("Level_is", 3);
		Prefs ("Current_Scroe", -600, "Cash", 1000, "num_Of_Level_Comp", 5);
		// -600 + 500 = -100, so the cash drops to 900. The stored progress of 5 stays, even though
		// the level is 3.
		level.Bus.SendMessage ("Complete");
		Assert.Equal (5, PlayerPrefs.GetInt ("num_Of_Level_Comp"));
		Assert.Equal (900, PlayerPrefs.GetInt ("Cash"));
	}

	[Fact]
	public void Pause_shows_only_its_panel_stops_time_mutes_music_and_shows_ads_until_resumed ()
	{
		Level level = Start ("Level_is", 1, "BG_music", 1);
		Panel_Handler panels = level.Panels;
		// Opening the fail panel first shows that pausing must close it.
		panels.FAil_Fun ();
		panels.Pasue_Fun ();
		Assert.Equal (new[] { 0 }, Active (new[] { panels.Pause_Panel, panels.Fail_Panel, panels.Comp_Panel }));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (0, level.Music.audio.volume);
		// Of the last three ad calls after pausing, the first two are expected to show the banner
		// and then the native ad. On resume, the last two calls hide them in the reverse order.
		Assert.Equal (new[] { "ShowBanner", "showNativeAds" }, AdsManager.Instance.Calls.Skip (AdsManager.Instance.Calls.Count - 3).Take (2));
		panels.Resume_fun ();
		Assert.False (panels.Pause_Panel.activeSelf);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, level.Music.audio.volume);
		Assert.Equal (new[] { "hideNativeAd", "HideBanner" }, AdsManager.Instance.Calls.Skip (AdsManager.Instance.Calls.Count - 2));
	}

	[Theory]
	[InlineData ("FAil_Fun", 1)]
	[InlineData ("Comp_fun", 2)]
	[InlineData ("Racc_Comp_fun", 3)]
	[InlineData ("Rac_FAil_Fun", 4)]
	public void Each_end_panel_is_shown_alone (string method, int shown)
	{
		Panel_Handler panels = Start ("Level_is", 1).Panels;
		panels.Pasue_Fun ();
		// Pause is index 0, so each end function must replace the pause panel with its own panel:
		// 1 fail, 2 complete, 3 race complete and 4 race fail.
		typeof(Panel_Handler).GetMethod (method).Invoke (panels, null);
		Assert.Equal (new[] { shown }, Active (new[] { panels.Pause_Panel, panels.Fail_Panel, panels.Comp_Panel, panels.Rac_Comp_Panel, panels.Rac_Fail_Panel }));
	}

	[Theory]
	[InlineData ("Home_fun", "RCC_Game_Main_menu", new[] { "ShowInterstitial" })]
	[InlineData ("Restart_Fun", "RCC Game_Level", new[] { "hideNativeAd", "HideBanner" })]
	[InlineData ("Next_Fun", "RCC_Game_Level_selection", new string[0])]
	public void The_panel_buttons_load_their_scene (string method, string scene, string[] ads)
	{
		Panel_Handler panels = Start ("Level_is", 1).Panels;
		// The calls are cleared after Start so only the button's ad calls are compared. The frame
		// played afterwards lets the scene change take effect; Next makes no ad call.
		AdsManager.Instance.Calls.Clear ();
		typeof(Panel_Handler).GetMethod (method).Invoke (panels, null);
		Level.Play (0.02f);
		Assert.Equal (scene, Application.loadedLevelName);
		Assert.Equal (ads, AdsManager.Instance.Calls);
	}
}
