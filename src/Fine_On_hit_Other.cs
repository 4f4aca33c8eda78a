/*
 * Turns the collisions and trigger stays of the object it sits on into a bus run: hitting an
 * "Other_Car" costs points, resting in a "Petrol" trigger refuels, and resting in stop triggers
 * picks up and drops passengers. Scores and counters live in PlayerPrefs keys, so they outlast the
 * scene and other screens can read them. Trigger handlers freeze the Rigidbody found through the
 * "Player" tag, then queue timed callbacks by name with Invoke to fade the screen, unfreeze,
 * update the passenger count and, at the last stop, call Complete. Calculation_Time must run
 * before "Start_ing_time_IS" is overwritten, because it measures from the previous stop.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fine_On_hit_Other : MonoBehaviour
{
	public Panel_Handler panel_handler_Obj;

	[SerializeField]
	private GameObject Player_Is;

	public  GameObject[] Passenger;
	/// <summary>
	/// Counts OnTriggerStay calls; a trigger is handled only on the call where this is exactly 200,
	/// and leaving a trigger, unfreezing or fading in sets it back to 0.
	/// </summary>
	[SerializeField]
	private int Counter;

	public bool Sit_Now;

	public  bool pick_drop;


	public GameObject Pesg_For_Bus_1;
	public GameObject Pesg_For_Bus_2;
	public GameObject Pesg_For_Bus_3;

	public static Fine_On_hit_Other Fine_On_hit_Other_Obj;


	public GameObject Droping;

	public GameObject Picking;
	public GameObject Pick_DropImg;
	public GameObject Petrol;

	/// <summary>
	/// Static, so the emoji level is one shared value; Start resets it to 0 on each scene load.
	/// </summary>
	public static int Emoji_number;

	public GameObject Emoji_number1;
	public GameObject Emoji_number2;
	public GameObject Emoji_number3;

	public GameObject Fifty_Minus;

	public Text Number_of_Pessg;

	[SerializeField]
	private int no_of_Pessg;


	// Use this for initialization
	void Start ()
	{
		Emoji_number = 0;
		Fine_On_hit_Other_Obj = this;
		Counter = 0;
		Sit_Now = false;
		pick_drop = false;
	
	}

	void Pessenger_False ()
	{
		for (int i = 0; i < Passenger.Length; i++) {
			Passenger [i].SetActive (false);
		}
	
	}

	void OnCollisionEnter (Collision col)
	{

		// Each contact with an "Other_Car" collider costs 50 points and adds one "Mistake",
		// however many emoji steps have already been shown.
		if (col.collider.tag == "Other_Car") {

			Fifty_Minus.SetActive (true);



			Emoji_number++;

			// Only counts 1 to 3 switch the emoji; from a fourth hit on, the third emoji stays
			// shown.
			if (Emoji_number == 1) {

				Emoji_number1.SetActive (true);
				Emoji_number2.SetActive (false);
				Emoji_number3.SetActive (false);



			}

			if (Emoji_number == 2) {

				Emoji_number1.SetActive (false);
				Emoji_number2.SetActive (true);
				Emoji_number3.SetActive (false);

			}
			if (Emoji_number == 3) {

				Emoji_number2.SetActive (false);
				Emoji_number1.SetActive (false);
				Emoji_number3.SetActive (true);


			}

			// The score may go below zero; Complete then takes it from the cash.
			PlayerPrefs.SetInt ("Current_Scroe", PlayerPrefs.GetInt ("Current_Scroe") - 50);



			PlayerPrefs.SetInt ("Mistake", PlayerPrefs.GetInt ("Mistake") + 1);
		
		}





	}

	void OnTriggerExit ()
	{
		Counter = 0;
	
	}

	void sitnow_False ()
	{
		Sit_Now = false;
	}




	void OnTriggerStay (Collider col)
	{
		if (Counter == 200) {

			if (col.tag == "Petrol") {

				// Player_Is is looked up again on each handled trigger; UnFreez uses whatever it
				// last found, so it must be set before any UnFreez is queued.
				Player_Is = GameObject.FindGameObjectWithTag ("Player");

				Counter = 0;

				Fule_Bar.Fule_Bar_obj.Input_2 = 1.0f;


				Player_Is.GetComponentInParent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

				// Both callbacks are queued with no delay, so the body stays frozen only until the
				// next Invoke pass, while the fade runs its full course.
				Invoke ("Invoke_fade_out", 0f);
			
				Invoke ("UnFreez", 0f);
			
				Destroy (col.gameObject, 1);

				Petrol.SetActive (true);

				PlayerPrefs.SetInt ("Current_Scroe", PlayerPrefs.GetInt ("Current_Scroe") - 100);
			



			}
			//Level 1



			if (col.tag == "L1_stop1") {


				// Only "Bus" values 0, 1 and 5 have a passenger group; any other value shows none.
				if (PlayerPrefs.GetInt ("Bus") == 0) {
					Pesg_For_Bus_1.SetActive (true);
				}
				if (PlayerPrefs.GetInt ("Bus") == 1) {
					Pesg_For_Bus_2.SetActive (true);
				}
				if (PlayerPrefs.GetInt ("Bus") == 5) {
					Pesg_For_Bus_3.SetActive (true);
				}






				// Scores the time since the previous stop before the new start time is saved; in
				// the other order the gap would be measured from the current time.
				Calculation_Time ();
				PlayerPrefs.SetInt ("Start_ing_time_IS", (int)Timer.time_obj.Current_Time);

				Counter = 0;

				PlayerPrefs.SetInt ("Number_Of_Stop", PlayerPrefs.GetInt ("Number_Of_Stop") - 1);

				Emoji_number1.SetActive (true);
				Emoji_number2.SetActive (false);
				Emoji_number3.SetActive (false);
				Emoji_number = 1;

				Player_Is = GameObject.FindGameObjectWithTag ("Player");
				Player_Is.GetComponentInParent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
				Invoke ("UnFreez", 0f);

				Sit_Now = true;

				pick_drop = true;

				Destroy (col.gameObject, 1);



				Picking.SetActive (true);

				Invoke ("Invoke_fade_out", 0.5f);


				// Timeline after the first stop: fade out at 0.5 s, unfreeze at 1 s, the counter
				// shows 3 at 1.5 s, and the fade in at 3.5 s hides the Picking image.
				Invoke ("pessg_pick", 1.5f);
				Invoke ("UnFreez", 1f);





			}

			// pick_drop is set only by the first-stop branch, so "L1_stop2" triggers do nothing
			// until the first stop has been served.
			if (pick_drop == true) {


				if (col.tag == "L1_stop2") {


					Sit_Now = true;

					if (pick_drop == true) {


						Calculation_Time ();
						PlayerPrefs.SetInt ("Start_ing_time_IS", (int)Timer.time_obj.Current_Time);

						// Needs at least three entries in Passenger; each pass adds one passenger
						// and 10 points, so a stop adds 3 passengers and 30 points.
						for (int i = 0; i < 3; i++) {

							Passenger [i].SetActive (true);

							PlayerPrefs.SetInt ("Pessagners", PlayerPrefs.GetInt ("Pessagners") + 1);

							PlayerPrefs.SetInt ("Current_Scroe", PlayerPrefs.GetInt ("Current_Scroe") + 10);


						}


					}


					Counter = 0;

					PlayerPrefs.SetInt ("Number_Of_Stop", PlayerPrefs.GetInt ("Number_Of_Stop") - 1);






					Invoke ("Invoke_fade_out", 0.5f);



					// Number_Of_Stop was just decremented, so arriving with 1 left ends the run
					// here, while arriving with 3 leaves 2 and takes the pick-and-drop branch.
					if (PlayerPrefs.GetInt ("Number_Of_Stop") == 0) {




						Invoke ("Zero_pesg", 1.5f);

						Droping.SetActive (true);

						Invoke ("Complete", 3);


						if (PlayerPrefs.GetInt ("Bus") == 0) {
							Pesg_For_Bus_1.SetActive (false);
						}
						if (PlayerPrefs.GetInt ("Bus") == 1) {
							Pesg_For_Bus_2.SetActive (false);
						}
						if (PlayerPrefs.GetInt ("Bus") == 5) {
							Pesg_For_Bus_3.SetActive (false);
						}

					
					
					} else {
					
						Pick_DropImg.SetActive (true);

						Invoke ("pessg_pick_and_drop", 1.5f);



					}

						



					Player_Is = GameObject.FindGameObjectWithTag ("Player");
					Player_Is.GetComponentInParent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
					Invoke ("UnFreez", 0f);

					Destroy (col.gameObject, 1);
				}
			
			}
		}
		Counter += 1;

	
	}

	void Update ()
	{

		// Zero shows a single space rather than "0", so the counter looks empty before the first
		// pickup and after the last stop.
		if (no_of_Pessg == 0) {

			Number_of_Pessg.text = " ";
		}

		if (no_of_Pessg != 0) {

			Number_of_Pessg.text = "" + no_of_Pessg;
		}

	
	}

	void Zero_pesg ()
	{

		no_of_Pessg = 0;
	
	
	}

	void pessg_pick ()
	{
		no_of_Pessg = 3;
	
	
	}

	void pessg_pick_and_drop ()
	{

		// Net change of one: three board and two leave, so 3 riders become 4.
		no_of_Pessg = no_of_Pessg + 3;

		no_of_Pessg = no_of_Pessg - 2;
	
	}

	void Calculation_Time ()
	{

		int now_time;
		int take_time;
		// Chooses the time to measure from: the stored stop time if positive, "Time_Is_this" when
		// nothing is stored yet, and the current time if a negative value was stored.
		if (PlayerPrefs.GetInt ("Start_ing_time_IS") == 0) {

			take_time = PlayerPrefs.GetInt ("Time_Is_this");	



		} else if (PlayerPrefs.GetInt ("Start_ing_time_IS") < 0) {
			take_time = (int)Timer.time_obj.Current_Time;	

		
		
		} else if (PlayerPrefs.GetInt ("Start_ing_time_IS") > 0) {
			take_time = PlayerPrefs.GetInt ("Start_ing_time_IS");	
		
		} else {

			take_time = PlayerPrefs.GetInt ("Start_ing_time_IS");	
		
		}








		
		now_time = (int)Timer.time_obj.Current_Time;	





		// 30 is the break-even gap. Take 100, now 80: gap 20, so 10 points go to both
		// "Extra_POINT" and the score. Take 100, now 50: gap 50, so 20 come off both and
		// "Stop_Late" rises. A gap of exactly 30 changes nothing.
		if (take_time >= 0) {
			int gap_NUM;
			gap_NUM = take_time - now_time;

		
		
			if (gap_NUM < 30) {

				int early_NUM;
				early_NUM = (30 - gap_NUM);


				for (int i = 0; i < early_NUM; i++) {
					PlayerPrefs.SetInt ("Extra_POINT", PlayerPrefs.GetInt ("Extra_POINT") + 1);
					PlayerPrefs.SetInt ("Current_Scroe", PlayerPrefs.GetInt ("Current_Scroe") + 1);
				}


			}

			if (gap_NUM > 30) {


				int late_NUM;

				late_NUM = gap_NUM - 30;


				for (int i = 0; i < late_NUM; i++) {
					PlayerPrefs.SetInt ("Current_Scroe", PlayerPrefs.GetInt ("Current_Scroe") - 1);
					PlayerPrefs.SetInt ("Extra_POINT", PlayerPrefs.GetInt ("Extra_POINT") - 1);


				}

				// Late penalties can push "Extra_POINT" below zero; it is clamped back to 0 while
				// the score keeps its full loss.
				if (PlayerPrefs.GetInt ("Extra_POINT") <= 0) {
					PlayerPrefs.SetInt ("Extra_POINT", 0);	


				}

				PlayerPrefs.SetInt ("Stop_Late", PlayerPrefs.GetInt ("Stop_Late") + 1);
			
			}


		} else {


			// A negative start time counts as late: one point comes off for each loop pass while f
			// is below Current_Time, e.g. 13 points when it reads 12.5.
			for (int f = 0; f < Timer.time_obj.Current_Time; f++) {

				PlayerPrefs.SetInt ("Current_Scroe", PlayerPrefs.GetInt ("Current_Scroe") - 1);

			}


			PlayerPrefs.SetInt ("Stop_Late", PlayerPrefs.GetInt ("Stop_Late") + 1);
		
		}
	}

	void UnFreez ()
	{
		Counter = 0;
		// GetComponentInParent searches Player_Is and its parents; setting None also drops any
		// position or rotation locks the body had before the freeze.
		Player_Is.GetComponentInParent<Rigidbody>().constraints = RigidbodyConstraints.None;

	}

	void Invoke_fade_In ()
	{


		Counter = 0;

		Picking.SetActive (false);

		Droping.SetActive (false);

		Picking.SetActive (false);


		Pick_DropImg.SetActive (false);

		Petrol.SetActive (false);

		fade_out.fade_out_Instance.FadeIn ();

		sitnow_False ();

	}


	void Invoke_fade_out ()
	{

		fade_out.fade_out_Instance.FadeOut ();
		// Each fade out schedules its own fade in three seconds later, which also hides the pick,
		// drop and petrol images and clears Sit_Now.
		Invoke ("Invoke_fade_In", 3f);
	}

	void Mistake_Late_mintue ()
	{



		// Clears the run's totals, "Current_Scroe" included, so it must run after Complete has
		// moved the score into "Cash"; Complete queues it three seconds later.
		PlayerPrefs.SetInt ("Mistake", 0);

		PlayerPrefs.SetInt ("Pessagners", 0);	

		PlayerPrefs.SetInt ("Extra_POINT", 0);

		PlayerPrefs.SetInt ("Stop_Late", 0);

		PlayerPrefs.SetInt ("Mistake", 0);



		PlayerPrefs.SetInt ("Current_Scroe", 0);
	
	
	
	}

	void Complete ()
	{

		Picking.SetActive (false);

		Droping.SetActive (false);

		Picking.SetActive (false);



		Pick_DropImg.SetActive (false);

		// Levels 1 to 10 each raise "num_Of_Level_Comp" to their own number only if it is lower,
		// so replaying an earlier level never lowers progress, and each adds a 500 bonus; other
		// level values get neither.
		if (PlayerPrefs.GetInt ("Level_is") == 1) {

			if (PlayerPrefs.GetInt ("num_Of_Level_Comp") < 1) {

				PlayerPrefs.SetInt ("num_Of_Level_Comp", 1);	


			}


			PlayerPrefs.SetInt ("Current_Scroe", PlayerPrefs.GetInt ("Current_Scroe") + 500);

		
		}


		if (PlayerPrefs.GetInt ("Level_is") == 2) {

			if (PlayerPrefs.GetInt ("num_Of_Level_Comp") < 2) {

				PlayerPrefs.SetInt ("num_Of_Level_Comp", 2);	


			}

			PlayerPrefs.SetInt ("Current_Scroe", PlayerPrefs.GetInt ("Current_Scroe") + 500);
		
		}

		if (PlayerPrefs.GetInt ("Level_is") == 3) {

			if (PlayerPrefs.GetInt ("num_Of_Level_Comp") < 3) {

				PlayerPrefs.SetInt ("num_Of_Level_Comp", 3);	


			}
			PlayerPrefs.SetInt ("Current_Scroe", PlayerPrefs.GetInt ("Current_Scroe") + 500);
		
		}

		if (PlayerPrefs.GetInt ("Level_is") == 4) {

			if (PlayerPrefs.GetInt ("num_Of_Level_Comp") < 4) {

				PlayerPrefs.SetInt ("num_Of_Level_Comp", 4);	


			}
			PlayerPrefs.SetInt ("Current_Scroe", PlayerPrefs.GetInt ("Current_Scroe") + 500);
		
		}

		if (PlayerPrefs.GetInt ("Level_is") == 5) {

			if (PlayerPrefs.GetInt ("num_Of_Level_Comp") < 5) {

				PlayerPrefs.SetInt ("num_Of_Level_Comp", 5);	


			}
			PlayerPrefs.SetInt ("Current_Scroe", PlayerPrefs.GetInt ("Current_Scroe") + 500);
		
		}

		if (PlayerPrefs.GetInt ("Level_is") == 6) {

			if (PlayerPrefs.GetInt ("num_Of_Level_Comp") < 6) {

				PlayerPrefs.SetInt ("num_Of_Level_Comp", 6);	


			}
			PlayerPrefs.SetInt ("Current_Scroe", PlayerPrefs.GetInt ("Current_Scroe") + 500);
		
		}

		if (PlayerPrefs.GetInt ("Level_is") == 7) {

			if (PlayerPrefs.GetInt ("num_Of_Level_Comp") < 7) {

				PlayerPrefs.SetInt ("num_Of_Level_Comp", 7);	


			}
			PlayerPrefs.SetInt ("Current_Scroe", PlayerPrefs.GetInt ("Current_Scroe") + 500);
		
		}

		if (PlayerPrefs.GetInt ("Level_is") == 8) {

			if (PlayerPrefs.GetInt ("num_Of_Level_Comp") < 8) {

				PlayerPrefs.SetInt ("num_Of_Level_Comp", 8);	


			}
			PlayerPrefs.SetInt ("Current_Scroe", PlayerPrefs.GetInt ("Current_Scroe") + 500);
		
		}

		if (PlayerPrefs.GetInt ("Level_is") == 9) {

			if (PlayerPrefs.GetInt ("num_Of_Level_Comp") < 9) {

				PlayerPrefs.SetInt ("num_Of_Level_Comp", 9);	


			}
			PlayerPrefs.SetInt ("Current_Scroe", PlayerPrefs.GetInt ("Current_Scroe") + 500);
		
		}

		if (PlayerPrefs.GetInt ("Level_is") == 10) {

			if (PlayerPrefs.GetInt ("num_Of_Level_Comp") < 10) {

				PlayerPrefs.SetInt ("num_Of_Level_Comp", 10);	


			}
			PlayerPrefs.SetInt ("Current_Scroe", PlayerPrefs.GetInt ("Current_Scroe") + 500);
		
		}




		// A score of exactly zero passes both tests and adds zero twice, so the cash changes by
		// the score once in every case.
		if (PlayerPrefs.GetInt ("Current_Scroe") >= 0) {


			PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + PlayerPrefs.GetInt ("Current_Scroe"));

		
		}

		if (PlayerPrefs.GetInt ("Current_Scroe") <= 0) {
			
			
			PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash") + PlayerPrefs.GetInt ("Current_Scroe"));
			
			
		}






		Invoke ("Mistake_Late_mintue", 3f);



		// Shows the completion panel at once; the reset of totals follows three seconds later.
		panel_handler_Obj.Comp_fun ();



	}
	


}
