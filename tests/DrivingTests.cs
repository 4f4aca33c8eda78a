/*
 * Drives the bus controls through the Fresh helpers. Each test makes its components, switches them
 * on with Begin, then presses buttons or sets Input touches and steps time with Level.Play or
 * Ever. It then asserts on lights, animator values, horn shots, gears, control modes and the orbit
 * camera's pose. Input.touches is static, so a test that sets touches puts back an empty array
 * before it asserts.
 */
using UnityEngine;
using Xunit;

/// <summary>Driving the bus.</summary>
public class DrivingTests : Fresh
{
	/// <summary>
	/// Both objects come from Make with their object fields already filled, and one Begin switches
	/// them on so they share the first frame; the caller reaches the buttons through the out
	/// parameter.
	/// </summary>
	static Indicator Lights (out Indicator_Bus buttons)
	{
		buttons = Make<Indicator_Bus> ();
		Indicator lights = Make<Indicator> ();
		Begin (buttons, lights);
		return lights;
	}

	[Fact]
	public void The_buttons_blink_the_left_light_run_the_wipers_and_the_brake_lights ()
	{
		Indicator_Bus buttons;
		Indicator lights = Lights (out buttons);
		buttons.Left_Indicator ();
		Assert.True (lights.Indicat_Left.enabled);
		Assert.Equal (8, lights.Indicat_Left.intensity);
		// The left light blinks with a half period of 0.5 s: it is lit at the press, dark after
		// 0.5 s and lit again after another 0.5 s.
		Level.Play (0.5f);
		Assert.False (lights.Indicat_Left.enabled);
		Level.Play (0.5f);
		Assert.True (lights.Indicat_Left.enabled);
		buttons.Wiper_fun ();
		Assert.Equal (1, lights.anim.GetInteger ("Current_state"));
		Assert.Equal (1, lights.anim.GetInteger ("Current state_R"));
		Assert.Equal (1, lights.anim2.GetInteger ("Current_state"));
		// A second wiper press is expected to stop the wipers, and all the animator states read 0
		// by 1.5 s later.
		buttons.Wiper_fun ();
		Level.Play (1.5f);
		Assert.Equal (0, lights.anim.GetInteger ("Current_state"));
		Assert.Equal (0, lights.anim2.GetInteger ("Current_state"));
		buttons.Brake_Light ();
		Assert.True (lights.Brak_Light_1.activeSelf && lights.Brak_Light_2.activeSelf);
		// Brake_off goes through the static Indicator_Obj, which must be the light set made here
		// for the next assert to hold.
		Indicator.Indicator_Obj.Brake_off ();
		Assert.False (lights.Brak_Light_1.activeSelf || lights.Brak_Light_2.activeSelf);
	}

	[Fact]
	public void One_side_cancels_the_other_and_the_hazard_holds_both_off ()
	{
		Indicator_Bus buttons;
		Indicator lights = Lights (out buttons);
		buttons.Left_Indicator ();
		Level.Play (0.2f);
		buttons.Right_Indicator ();
		Assert.False (lights.Indicat_Left_on.activeSelf || lights.Indicat_Left_inn.activeSelf);
		// Ever(2, ...) plays 100 frames of 0.02 s, and the left light must stay dark in every one
		// of them once the right press has cancelled it.
		Assert.False (Ever (2, () => lights.Indicat_Left.enabled));
		buttons.Left_Indicator ();
		Assert.True (lights.Indicat_Left.enabled);
		buttons.Right_Indicator ();
		Assert.True (lights.Indicat_right.enabled);
		buttons.Right_Indicator ();
		// The second right press has just switched the right light off, and the hazard then lights
		// both caution lamps.
		buttons.Caution_Light ();
		Assert.True (lights.Caution_Left.enabled && lights.Caution_right.enabled);
		buttons.Left_Indicator ();
		buttons.Right_Indicator ();
		// While the hazard runs, side presses must light neither indicator over 30 frames. At the
		// end of those 0.6 s the caution lamps are dark, and the next 0.6 s brings them back.
		Assert.False (Ever (0.6f, () => lights.Indicat_Left.enabled || lights.Indicat_right.enabled));
		Assert.False (lights.Caution_Left.enabled);
		Level.Play (0.6f);
		Assert.True (lights.Caution_Left.enabled && lights.Caution_right.enabled);
	}

	/// <summary>
	/// Turning the hazard on and off must end the left signal rather than resume it, so the next
	/// left press starts it and lights it at once.
	/// </summary>
	[Fact]
	public void The_hazard_ends_a_blinking_signal_so_its_next_press_starts_it ()
	{
		Indicator_Bus buttons;
		Indicator lights = Lights (out buttons);
		buttons.Left_Indicator ();
		buttons.Caution_Light ();
		buttons.Caution_Light ();
		Assert.False (lights.Indicat_Left_on.activeSelf || lights.Indicat_Left_inn.activeSelf);
		buttons.Left_Indicator ();
		Assert.True (lights.Indicat_Left.enabled);
	}

	[Fact]
	public void The_old_hazard_blinks_the_indicator_lights_every_0_6_s ()
	{
		Indicator_Bus buttons;
		Indicator lights = Lights (out buttons);
		// CAtion is called on the light set directly, with no panel. After one frame both
		// indicators are lit, and each further 0.6 s flips them together.
		lights.CAtion ();
		Level.Play (0.02f);
		Assert.True (lights.Indicat_Left.enabled && lights.Indicat_right.enabled);
		Level.Play (0.6f);
		Assert.False (lights.Indicat_Left.enabled || lights.Indicat_right.enabled);
		Level.Play (0.6f);
		Assert.True (lights.Indicat_Left.enabled && lights.Indicat_right.enabled);
	}

	[Fact]
	public void The_horn_sounds_every_frame_while_held ()
	{
		Horn_sound horn = Make<Horn_sound> ();
		horn.Audio_clip_Horn = new AudioClip ();
		Begin (horn);
		horn.Poitner_Down ();
		// The expected count of 5 fits one shot of the horn clip per 0.02 s frame over 0.1 s,
		// played at full volume.
		Level.Play (0.1f);
		Assert.Equal (1, horn.aduio.volume);
		Assert.Equal (5, horn.aduio.oneShots.Count);
		Assert.Same (horn.Audio_clip_Horn, horn.aduio.oneShots [0]);
		// After release the volume drops to 0 and no shot is added over the next 0.1 s.
		horn.Pointer_up ();
		Level.Play (0.1f);
		Assert.Equal (0, horn.aduio.volume);
		Assert.Equal (5, horn.aduio.oneShots.Count);
	}

	[Fact]
	public void The_gear_buttons_show_their_gear_and_set_the_car_s ()
	{
		Slider_Fun gears = Make<Slider_Fun> ();
		RCCCarControllerV2 car = Make<RCCCarControllerV2> ();
		Begin (gears, car);
		// These are the Active indexes: 0 is P, 1 is R, 2 is D and 3 is Gas_disbale, which only
		// park shows.
		GameObject[] all = { gears.Button_P, gears.Button_R, gears.Button_D, gears.Gas_disbale };
		gears.Car_Park ();
		Assert.Equal (new[] { 0, 3 }, Active (all));
		Assert.Equal ("P", car.gear);
		gears.Slider_Revers ();
		Assert.Equal (new[] { 1 }, Active (all));
		Assert.Equal ("R", car.gear);
		gears.Slider_Direct ();
		Assert.Equal (new[] { 2 }, Active (all));
		Assert.Equal ("D", car.gear);
	}

	[Fact]
	public void Each_control_button_sets_the_car_s_mode_and_closes_the_panel ()
	{
		Setting_Contorl settings = Make<Setting_Contorl> ();
		// Begin also switches on setcontrol, and the car is read from the static Rcc_car only
		// after that first frame.
		Begin (settings, settings.setcontrol);
		RCCCarControllerV2 car = RCCCarControllerV2.Rcc_car;
		settings.Seting ();
		Assert.True (settings.Control_panel.activeSelf);
		settings.Steering ();
		Assert.Equal ("Steering", car.control);
		Assert.False (settings.Control_panel.activeSelf);
		settings.Tilt ();
		Assert.True (car.useAccelerometerForSteer);
		Assert.Equal ("Tilt", car.control);
		// Button mode is expected to clear both accelerometer and wheel steering.
		settings.Button ();
		Assert.False (car.useAccelerometerForSteer || car.steeringWheelControl);
		Assert.Equal ("Button", car.control);
	}

	/// <summary>
	/// dx becomes the x of deltaPosition, the movement since the last frame, so the finger's
	/// previous x is x - dx.
	/// </summary>
	static Touch Finger (float x, float y, TouchPhase phase, float dx = 0)
	{
		return new Touch { position = new Vector2 (x, y), deltaPosition = new Vector2 (dx, 0), phase = phase };
	}

	[Fact]
	public void The_orbit_camera_starts_behind_its_target_and_a_held_drag_turns_it ()
	{
		Tousch_Orbit orbit = Make<Tousch_Orbit> ();
		orbit.target = new GameObject ("target").transform;
		Begin (orbit);
		// The start (0, 2.095, -5.835) lies about 6.2 units from the target at the origin, since
		// sqrt(2.095² + 5.835²) ≈ 6.2. It sits behind the target on -z, pitched down about 19.745
		// degrees, which is atan(2.095 / 5.835).
		Vector3 at = orbit.transform.position;
		Assert.Equal (0, at.x, 3);
		Assert.Equal (2.095f, at.y, 3);
		Assert.Equal (-5.835f, at.z, 3);
		Input.touches = new[] { Finger (100, 100, TouchPhase.Began) };
		Level.Play (0.02f);
		// The finger that began at x 100 moves to x 280, and this 180 px drag is expected to yaw
		// the camera to 4 degrees.
		Input.touches = new[] { Finger (280, 100, TouchPhase.Moved) };
		Level.Play (0.04f);
		Input.touches = new Touch[0];
		Assert.Equal (4, orbit.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void A_camera_that_the_scene_pitches_down_keeps_that_pitch ()
	{
		Tousch_Orbit orbit = Make<Tousch_Orbit> ();
		orbit.target = new GameObject ("target").transform;
		orbit.transform.eulerAngles = new Vector3 (-10, 0, 0);
		Begin (orbit);
		// 9.745 is the default pitch of about 19.745 degrees plus the scene's -10, so the scene
		// pitch is added to the start angle; a negative z keeps the camera behind its target.
		Assert.Equal (9.745f, orbit.transform.eulerAngles.x, 3);
		Assert.True (orbit.transform.position.z < 0);
	}

	[Fact]
	public void A_pinch_zooms_by_a_unit_for_100_px_and_stays_within_5_and_100 ()
	{
		Tousch_Orbit orbit = Make<Tousch_Orbit> ();
		orbit.target = new GameObject ("target").transform;
		Begin (orbit);
		// The fingers are 200 px apart and each moved outward by 50 px, so the last spread was 100
		// px. That 100 px gain zooms in one unit, from 6.2 to 5.2.
		Input.touches = new[] { Finger (100, 100, TouchPhase.Stationary, -50), Finger (300, 100, TouchPhase.Stationary, 50) };
		Level.Play (0.02f);
		Assert.Equal (5.2f, orbit.distanceCurrent, 4);
		// The same touches next frame would give 4.2, which the lower bound holds at 5.
		Level.Play (0.02f);
		Assert.Equal (5, orbit.distanceCurrent);
		// With deltas of ±5000 the fingers were 10200 px apart and closed to 200. That 10000 px
		// zooms out 100 units to 105, which the upper bound holds at 100.
		Input.touches = new[] { Finger (100, 100, TouchPhase.Stationary, 5000), Finger (300, 100, TouchPhase.Stationary, -5000) };
		Level.Play (0.02f);
		Input.touches = new Touch[0];
		Assert.Equal (100, orbit.distanceCurrent);
	}
}
