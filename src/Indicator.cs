/*
 * Drives the bus's turn signals, hazard lights, brake lights and wiper animation. Each blink is an
 * Invoke chain: an on method schedules its off method after a fixed delay and the off method
 * schedules the on method again, so the loop runs until CancelInvoke stops it. The Left_on,
 * Right_on and Caution flags record which mode is running, and every toggle cancels the chains
 * that would conflict with it. Start stores the static instance that Indicator_Bus uses to call
 * in.
 */
using UnityEngine;

public class Indicator : MonoBehaviour {


	public Light Indicat_Left;
	public GameObject Indicat_Left_on;
	public GameObject Indicat_Left_inn;
	public Light Indicat_right;
	public GameObject Indicat_right_on;
	public GameObject Indicat_right_inn;

	public GameObject Caution_On;
	public Light Caution_Left;
	public Light Caution_right;

	/// <summary>
	/// Left and Right each clear the other side's flag and chain. While Caution is true, pressing
	/// either one only switches that side off.
	/// </summary>
	public bool Left_on;
	public bool Right_on;
	bool Caution;

	public bool wiper_on_off;

	public GameObject wiper_Right;
	public GameObject Wiper_Left;


	public static Indicator Indicator_Obj;

	public Animator anim;
	public Animator anim2;

    public GameObject Brak_Light_1;
    public GameObject Brak_Light_2;

	// Use this for initialization
	void Start () {
		Indicator_Obj = this;
		Caution_Left.enabled = false;
		wiper_on_off = false;

		Caution_Left.intensity = 0;

		Caution_right.enabled = false;
		Caution_right.intensity =0;
		Caution_On.SetActive (false);



		Indicat_Left.enabled = false;
		Indicat_right.enabled = false;
		Left_on = false;
		Right_on = false;
		Caution = false;
	}

    /// <summary>
    /// Brake lights are two plain objects switched together, with no timer.
    /// </summary>
    public void Brake_on()
    {
        Brak_Light_1.SetActive(true);
        Brak_Light_2.SetActive(true);
    }

    public void Brake_off()
    {
        Brak_Light_1.SetActive(false);
        Brak_Light_2.SetActive(false);

    }
    /// <summary>
    /// Left_off and Left_ONN call each other every 0.5 seconds, so one blink cycle takes 1 second;
    /// each step also holds the right light off.
    /// </summary>
    void Left_off(){
		Indicat_Left_on.SetActive (false);
		Indicat_Left_inn.SetActive (false);
		Indicat_right.enabled = false;
		Indicat_right.intensity = 0;

		Indicat_Left.enabled = false;
		Indicat_Left.intensity = 0;
		Invoke ("Left_ONN", 0.5f);
	}
	void Left_ONN(){
		Indicat_Left_on.SetActive (true);
		Indicat_Left_inn.SetActive (true);
		Indicat_right.enabled = false;
		Indicat_right.intensity = 0;

		Indicat_Left.enabled = true;
		Indicat_Left.intensity = 8;
		Invoke ("Left_off", 0.5f);

	}


	/// <summary>
	/// Toggle: with Left_on and Caution both false, it lights the left side at intensity 8 and
	/// starts the blink chain; otherwise it cancels both left invokes and leaves the left side
	/// dark.
	/// </summary>
	public void Left(){
		CancelInvoke ("Right_ONN");
		CancelInvoke ("Right_off");
		Right_on = false;
		Indicat_right_on.SetActive (false);
		Indicat_right_inn.SetActive (false);

		if (Left_on == false && Caution == false) {
			Left_on = true;
			Indicat_Left_on.SetActive (true);
			Indicat_Left_inn.SetActive (true);
			Indicat_right.enabled = false;
			Indicat_right.intensity = 0;

			Indicat_Left.enabled = true;
			Indicat_Left.intensity = 8;
			Invoke ("Left_off", 0.5f);
		} else {
			CancelInvoke ("Left_off");
			CancelInvoke ("Left_ONN");
			Left_on = false;
			Indicat_Left_on.SetActive (false);
			Indicat_Left_inn.SetActive (false);
			Indicat_right.enabled = false;
			Indicat_right.intensity = 0;

			Indicat_Left.enabled = false;
			Indicat_Left.intensity = 0;

	}
	}

	public void Right_off(){
		Indicat_right_on.SetActive (false);
		Indicat_right_inn.SetActive (false);
		Indicat_Left.enabled = false;
		Indicat_Left.intensity = 0;

		Indicat_right.enabled = false;
		Indicat_right.intensity = 0;
		Invoke ("Right_ONN", 0.5f);
		
	}
	public void Right_ONN(){
		Indicat_right_on.SetActive (true);
		Indicat_right_inn.SetActive (true);
		Indicat_Left.enabled = false;
		Indicat_Left.intensity = 0;

		Indicat_right.enabled = true;
		Indicat_right.intensity = 8;
		Invoke ("Right_off", 0.5f);
		
	}

	/// <summary>
	/// Mirror of Left with the two sides swapped.
	/// </summary>
	public void Right(){
		CancelInvoke ("Left_off");
		CancelInvoke ("Left_ONN");
		Left_on = false;
		Indicat_Left_on.SetActive (false);
		Indicat_Left_inn.SetActive (false);

		if (Right_on == false && Caution == false) {
			Right_on = true;
			Indicat_right_on.SetActive (true);
			Indicat_right_inn.SetActive (true);
			Indicat_Left.enabled = false;
			Indicat_Left.intensity = 0;

			Indicat_right.enabled = true;
			Indicat_right.intensity = 8;
			Invoke ("Right_off", 0.5f);
		} else {
			CancelInvoke ("Right_ONN");
			CancelInvoke ("Right_off");
			Right_on = false;
			Indicat_right_on.SetActive (false);
			Indicat_right_inn.SetActive (false);
			Indicat_Left.enabled = false;
			Indicat_Left.intensity = 0;

			Indicat_right.enabled = false;
			Indicat_right.intensity = 0;

		}



	}


	/// <summary>
	/// Hazard toggle used by the buttons. It stops every signal and hazard loop before starting or
	/// stopping, so only one blink loop runs, and switches both turn signals off.
	/// </summary>
	public void Cation_New(){

        CancelInvoke("CCCatution_Off_New");
        CancelInvoke("CCCatution_On_New");
        CancelInvoke("Left_off");
		CancelInvoke ("Left_ONN");
		CancelInvoke ("Right_ONN");
		CancelInvoke ("Right_off");
		Left_on = false;
		Right_on = false;
		Indicat_Left_on.SetActive (false);
		Indicat_Left_inn.SetActive (false);
		Indicat_right_on.SetActive (false);
		Indicat_right_inn.SetActive (false);

		Caution_On.SetActive (false);
		Indicat_Left.enabled = false;
		Indicat_Left.intensity = 0;
		Indicat_right.enabled = false;
		Indicat_right.intensity = 0;
		Indicat_right.enabled = false;
		Indicat_right.intensity = 0;

		Indicat_Left.enabled = false;
		Indicat_Left.intensity = 0;


		if (Caution == false) {
			CCCatution_On_New ();
			Caution = true;
		} else {
			Caution_On.SetActive (false);
			Caution = false;
			Caution_Left.enabled = false;
			Caution_Left.intensity = 0;
			Caution_right.enabled = false;
			Caution_right.intensity = 0;
		}
	}


	/// <summary>
	/// Hazard blink at 0.6 seconds on and 0.6 seconds off, using the Caution lights and the
	/// Caution_On object rather than the turn signal lights. Only the CancelInvoke calls in
	/// Cation_New stop this chain.
	/// </summary>
	void CCCatution_On_New(){
		Caution_On.SetActive (true);
		Caution_Left.enabled = true;
		Caution_Left.intensity = 8;
		Caution_right.enabled = true;
		Caution_right.intensity = 8;
		Invoke ("CCCatution_Off_New", 0.6f);
	}

	void CCCatution_Off_New(){
		Caution_On.SetActive (false);
		Caution_Left.enabled = false;
		Caution_Left.intensity = 0;
		Caution_right.enabled = false;
		Caution_right.intensity = 0;
		Invoke ("CCCatution_On_New", 0.6f);
	}




	/// <summary>
	/// Second hazard toggle, which blinks the turn signal lights themselves through the
	/// CCCatution_On and CCCatution_Off chain. It starts only when no signal and no hazard is on;
	/// in every other case it clears Caution and switches both lights off. It shares the Caution
	/// flag with Cation_New but cancels only its own chain.
	/// </summary>
	public void CAtion(){
		CancelInvoke ("CCCatution_Off");
		CancelInvoke ("CCCatution_On");

		if (Caution == false && Right_on == false && Left_on == false) {
			Caution = true;
			Indicat_Left.enabled = true;
			Indicat_Left.intensity = 8;
			Indicat_right.enabled = true;
			Indicat_right.intensity = 8;
			Invoke ("CCCatution_On", 0f);
		} else {
			Caution = false;
			Indicat_Left.enabled = false;
			Indicat_Left.intensity = 0;
			Indicat_right.enabled = false;
			Indicat_right.intensity = 0;
		}
	
	}

	void CCCatution_On(){

		Indicat_Left.enabled = true;
		Indicat_Left.intensity = 8;
		Indicat_right.enabled = true;
		Indicat_right.intensity = 8;
		Invoke ("CCCatution_Off", 0.6f);
	}

	void CCCatution_Off(){

		Indicat_Left.enabled = false;
		Indicat_Left.intensity = 0;
		Indicat_right.enabled = false;
		Indicat_right.intensity = 0;
		Invoke ("CCCatution_On", 0.6f);
	}





	/// <summary>
	/// Off sets the animator integers to 0 at once; on sets the flag before calling Wiper_On,
	/// because Wiper_On does nothing while the flag is false.
	/// </summary>
	public void Wriper_Function_Click(){
		if (wiper_on_off == true) {
			wiper_on_off = false;
			anim.SetInteger ("Current_state",0);
			anim.SetInteger ("Current state_R",0);
			anim2.SetInteger ("Current_state",0);
		} else if (wiper_on_off == false) {
			wiper_on_off = true;
			Wiper_On ();
		}
	}

	/// <summary>
	/// Sets the animators to state 1 again every second while the flag stays true; after a toggle
	/// to off, the next scheduled call finds the flag false and the loop ends.
	/// </summary>
	public void Wiper_On(){
		if (wiper_on_off == true) {
			anim.SetInteger ("Current_state",1);
			anim.SetInteger ("Current state_R",1);
			anim2.SetInteger ("Current_state",1);
			Invoke ("Wiper_On",1f);
		}
	}

	public void Wiper_Off(){


	}

	// Update is called once per frame
	void Update () {
	
	}
}
