/*
 * Tests the traffic behaviours of AI cars, path cars, signals, the direction arrow, parking bays
 * and races by building each component in code and driving it with trigger messages and timed
 * play. Small static helpers at the top of each group build a configured object, start it with
 * Begin and return it. Later tests reuse them with different race numbers stored in player prefs.
 * Each step asserts speeds, flags, active objects or prefs that the previous sequence of messages
 * and play time should have produced.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

/// <summary>Traffic, signals, parking bays and races.</summary>
public class TrafficTests : Fresh
{
	static AI_Cars Car (params Vector3[] points)
	{
		// Builds an AI car that follows the given points in order; the returned car's agent speed
		// is 10, the value the honk test expects it to return to.
		AI_Cars car = Make<AI_Cars> ();
		// Children are created first and positioned by index afterwards, so child i holds point i
		// only if the waypoint manager starts with no children.
		for (int i = 0; i < points.Length; i++)
			new GameObject ("point" + i).transform.parent = car.ms_wayPointManager;
		for (int i = 0; i < points.Length; i++)
			car.ms_wayPointManager.GetChild (i).position = points [i];
		car.gameObject.AddComponent<Animation> ().Play ();
		car.GetComponent<NavMeshAgent> ().speed = 10;
		Begin (car);
		return car;
	}

	[Fact]
	public void An_ai_car_drives_its_waypoints_in_a_loop ()
	{
		Vector3[] points = { new Vector3 (0, 0, 20), new Vector3 (20, 0, 20), new Vector3 (20, 0, 0) };
		NavMeshAgent agent = Car (points).GetComponent<NavMeshAgent> ();
		// The first recorded entry is the agent's end position before it drives, which the
		// assertion expects to be Vector3.zero.
		List<Vector3> route = new List<Vector3> { agent.pathEndPosition };
		// 400 frames of 0.02 s give 8 s of play; an end position is added only when it differs
		// from the last one, so the list holds distinct destinations in order.
		for (int frame = 0; frame < 400; frame++) {
			Level.Play (0.02f);
			if (!agent.pathEndPosition.Equals (route [route.Count - 1]))
				route.Add (agent.pathEndPosition);
		}
		// The fifth entry being points[0] again shows that the route wraps around after the last
		// waypoint.
		Assert.Equal (new[] { Vector3.zero, points [0], points [1], points [2], points [0] }, route.GetRange (0, 5));
	}

	[Fact]
	public void An_ai_car_waits_and_honks_at_the_player_until_10_s_after_it_leaves ()
	{
		AI_Cars car = Car (new Vector3 (0, 0, 100));
		NavMeshAgent agent = car.GetComponent<NavMeshAgent> ();
		Collider player = Touching ("Player");
		car.gameObject.SendMessage ("OnTriggerEnter", player);
		Assert.Equal (0, agent.speed);
		Assert.True (car.HeadLightMain.activeSelf);
		Assert.True (car.GetComponent<AudioSource> ().isPlaying);
		Assert.False (car.GetComponent<Animation> ().isPlaying);
		car.gameObject.SendMessage ("OnTriggerExit", player);
		// Re-entering after 9.9 s, short of 10 s, keeps the car stopped and honking, so the 10 s
		// wait is counted from the latest exit.
		Level.Play (9.9f);
		car.gameObject.SendMessage ("OnTriggerEnter", player);
		Level.Play (0.1f);
		Assert.Equal (0, agent.speed);
		Assert.True (car.GetComponent<AudioSource> ().isPlaying);
		car.gameObject.SendMessage ("OnTriggerExit", player);
		// After the second exit the car is still stopped at 9.9 s and only resumes at the full 10
		// s.
		Level.Play (9.9f);
		Assert.Equal (0, agent.speed);
		Level.Play (0.1f);
		Assert.Equal (10, agent.speed);
		Assert.False (car.HeadLightMain.activeSelf);
		Assert.False (car.GetComponent<AudioSource> ().isPlaying);
		Assert.True (car.GetComponent<Animation> ().isPlaying);
	}

	static trafic_3_Signle Signal ()
	{
		trafic_3_Signle signal = Make<trafic_3_Signle> ();
		// The lights are ordered red, yellow, green; the junction test maps index 0, 1, 2 of this
		// array to R, Y, G.
		signal.S_Light = new[] { new GameObject ("red"), new GameObject ("yellow"), new GameObject ("green") };
		signal.tag = "Red_signel";
		signal.gameObject.AddComponent<Collider> ();
		Begin (signal);
		return signal;
	}

	[Fact]
	public void A_path_car_waits_for_cars_the_player_and_red_lights_and_its_wheels_stop_with_it ()
	{
		Car_Fornt front = Make<Car_Fornt> ();
		Tyre_Roatation wheel = Make<Tyre_Roatation> ();
		wheel.transform.parent = front.object_Ho_Move.transform;
		wheel.Object_Hoo_move = front.object_Ho_Move;
		front.object_Ho_Move.ChangeSpeed (9);
		Begin (front.object_Ho_Move, front, wheel);
		// With speed 9 the wheel reads an x rotation of 9 degrees, and it still reads 9 after 0.1
		// s of waiting, so the wheel stops while the mover waits.
		Assert.Equal (9, wheel.transform.eulerAngles.x, 3);
		hoMove mover = front.object_Ho_Move;
		Collider car = Touching ("Other_Car");
		front.gameObject.SendMessage ("OnTriggerStay", car);
		Assert.True (mover.waiting);
		Level.Play (0.1f);
		Assert.Equal (9, wheel.transform.eulerAngles.x, 3);
		front.gameObject.SendMessage ("OnTriggerExit", car);
		Assert.False (mover.waiting);
		trafic_3_Signle signal = Signal ();
		signal.RED ();
		front.gameObject.SendMessage ("OnTriggerStay", signal.GetComponent<Collider> ());
		Assert.True (mover.waiting);
		// Leaving a red signal's trigger does not release the car; it waits until it stays inside
		// the trigger of a signal that has turned green.
		front.gameObject.SendMessage ("OnTriggerExit", signal.GetComponent<Collider> ());
		Assert.True (mover.waiting);
		signal.Green ();
		front.gameObject.SendMessage ("OnTriggerStay", signal.GetComponent<Collider> ());
		Assert.False (mover.waiting);
	}

	[Fact]
	public void Signals_cycle_red_yellow_green_and_the_player_turns_them_red ()
	{
		Trafic_Signel_New junction = Make<Trafic_Signel_New> ();
		trafic_3_Signle[] all = { junction.Current = Signal (), junction.Oppsit_Signel = Signal (), junction.Left_Signel = Signal (), junction.Right_Signel = Signal () };
		Begin (junction);
		string lights = "";
		// The waits add up to readings at 1, 8.9, 9, 13.9, 14, 25.9 and 26 s: red for the current
		// and opposite signals with green for the side ones until 9 s, all yellow until 14 s,
		// swapped until 26 s, then back.
		foreach (float wait in new[] { 1f, 7.9f, 0.1f, 4.9f, 0.1f, 11.9f, 0.1f }) {
			Level.Play (wait);
			foreach (trafic_3_Signle s in all)
				lights += "RYG" [Active (s.S_Light) [0]];
			lights += " ";
		}
		Assert.Equal ("RRGG RRGG YYYY YYYY GGRR GGRR RRGG ", lights);
		Red_Light_On trigger = Make<Red_Light_On> ();
		trigger.Red_LIGHT = junction;
		Begin (trigger);
		Level.Play (8);
		// An Other_Car entering leaves the current signal on yellow (index 1); only the player
		// turns it red, and it is still red 7.9 s later.
		trigger.gameObject.SendMessage ("OnTriggerEnter", Touching ("Other_Car"));
		Assert.True (junction.Current.S_Light [1].activeSelf);
		trigger.gameObject.SendMessage ("OnTriggerEnter", Touching ("Player"));
		Assert.True (junction.Current.S_Light [0].activeSelf);
		Level.Play (7.9f);
		Assert.True (junction.Current.S_Light [0].activeSelf);
	}

	[Fact]
	public void The_direction_arrow_blinks_every_half_second ()
	{
		Direction_Arrow arrow = Make<Direction_Arrow> ();
		arrow.white_.SetActive (true);
		Begin (arrow);
		// Begin switches the arrow off even though it was set active, then it is on at 0.5 s,
		// still on at 0.9 s and off again at 1.0 s.
		Assert.False (arrow.white_.activeSelf);
		Level.Play (0.5f);
		Assert.True (arrow.white_.activeSelf);
		Level.Play (0.4f);
		Assert.True (arrow.white_.activeSelf);
		Level.Play (0.1f);
		Assert.False (arrow.white_.activeSelf);
	}

	[Fact]
	public void A_parking_bay_holds_the_player_only_while_it_stays ()
	{
		Stop_Script front = Make<Stop_Script> ();
		Stop_Script2 back = Make<Stop_Script2> ();
		Begin (front, back);
		// Both flags are checked before each pair of stays, so an Other_Car staying must leave
		// them false and only the player sets them.
		foreach (Collider other in new[] { Touching ("Other_Car"), Touching ("Player") }) {
			Assert.False (front.f_Park || back.B_Park);
			front.gameObject.SendMessage ("OnTriggerStay", other);
			back.gameObject.SendMessage ("OnTriggerStay", other);
		}
		Assert.True (front.f_Park && back.B_Park);
		// An Other_Car leaving does not clear the front flag; only the player's exit does.
		front.gameObject.SendMessage ("OnTriggerExit", Touching ("Other_Car"));
		Assert.True (front.f_Park);
		front.gameObject.SendMessage ("OnTriggerExit", Touching ("Player"));
		back.gameObject.SendMessage ("OnTriggerExit", Touching ("Player"));
		Assert.False (front.f_Park || back.B_Park);
	}

	/// <summary>
	/// Stores the race number under "Rac_Level_is" before the line and its panel handler start.
	/// </summary>
	static Racing_Completion Finish (int race)
	{
		Prefs ("Rac_Level_is", race);
		Racing_Completion line = Make<Racing_Completion> ();
		line.panel_handler_Obj = Make<Panel_Handler> ();
		Begin (line, line.panel_handler_Obj);
		return line;
	}

	[Theory]
	[InlineData (3, 60)]
	[InlineData (4, 100)]
	[InlineData (5, 110)]
	[InlineData (1, 45)]
	public void The_finish_line_appears_when_the_race_s_time_is_up (int race, float seconds)
	{
		Racing_Completion line = Finish (race);
		// The line must still be hidden 0.1 s before the race's time and shown once that time is
		// reached, e.g. 45 s for race 1.
		Level.Play (seconds - 0.1f);
		Assert.False (line.gameObject.activeSelf);
		Level.Play (0.1f);
		Assert.True (line.gameObject.activeSelf);
	}

	[Theory]
	[InlineData (3, 60)]
	[InlineData (4, 100)]
	[InlineData (5, 110)]
	public void The_player_first_at_the_line_wins_the_race_and_its_progress (int race, float seconds)
	{
		// Progress starts one below the race number, so a win is expected to raise it to exactly
		// race.
		Prefs ("Racing_num_Of_Level_Comp", race - 1);
		Racing_Completion line = Finish (race);
		Level.Play (seconds);
		line.gameObject.SendMessage ("OnTriggerEnter", Touching ("Player"));
		Assert.True (line.Animated_Camera.activeSelf);
		// The repeated player entry and the later Other_Car entry must not change the win: the
		// score stays 500 and the fail panel stays hidden.
		line.gameObject.SendMessage ("OnTriggerEnter", Touching ("Player"));
		line.gameObject.SendMessage ("OnTriggerEnter", Touching ("Other_Car"));
		Level.Play (1);
		Assert.Equal (500, PlayerPrefs.GetInt ("Current_Scroe"));
		Assert.Equal (race, PlayerPrefs.GetInt ("Racing_num_Of_Level_Comp"));
		Assert.True (line.panel_handler_Obj.Rac_Comp_Panel.activeSelf);
		Assert.False (line.panel_handler_Obj.Rac_Fail_Panel.activeSelf);
	}

	[Fact]
	public void Another_car_first_at_the_line_loses_the_race ()
	{
		Racing_Completion line = Finish (1);
		Level.Play (45);
		line.gameObject.SendMessage ("OnTriggerEnter", Touching ("Other_Car"));
		Level.Play (1);
		Assert.True (line.panel_handler_Obj.Rac_Fail_Panel.activeSelf);
		Assert.False (line.panel_handler_Obj.Rac_Comp_Panel.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("Current_Scroe"));
	}

	/// <summary>
	/// Stores the race number under "Rac_Level_is" before the opponent starts, since its speed
	/// schedule depends on the race.
	/// </summary>
	static Racing_Spped Opponent (int race)
	{
		Prefs ("Rac_Level_is", race);
		Racing_Spped opponent = Make<Racing_Spped> ();
		Begin (opponent);
		return opponent;
	}

	[Fact]
	public void A_race_1_opponent_speeds_up_by_one_every_2_s_from_2_s ()
	{
		hoMove mover = Opponent (1).ho_mov_obj;
		Level.Play (1.9f);
		Assert.Equal (0, mover.speed);
		Level.Play (0.1f);
		Assert.Equal (11, mover.speed);
		Level.Play (2);
		Assert.Equal (12, mover.speed);
	}

	[Theory]
	[InlineData (1, 2, 35)]
	[InlineData (2, 4, 40)]
	[InlineData (3, 4, 45)]
	[InlineData (4, 3, 45)]
	[InlineData (5, 4, 45)]
	public void Past_its_cap_the_opponent_speed_starts_again_from_30 (int race, float period, float cap)
	{
		Racing_Spped opponent = Opponent (race);
		// Speed reaches 11 at 2 s and gains 1 each period, so the cap is reached at 2 + (cap - 11)
		// * period, e.g. 2 + 24 * 2 = 50 s for race 1.
		Level.Play (2 + (cap - 11) * period);
		Assert.Equal (cap, opponent.ho_mov_obj.speed);
		Level.Play (period);
		Assert.Equal (cap, opponent.ho_mov_obj.speed);
		// The speed is held at the cap for one period, and after the next period the test expects
		// 31.
		Level.Play (period);
		Assert.Equal (31, opponent.ho_mov_obj.speed);
	}
}
