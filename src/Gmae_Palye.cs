/*
 * Sets up a play scene from saved PlayerPrefs choices and shows the run's counters. Start
 * registers the static instance, resets the time scale and, when "remove_ads" is 0, asks the ads
 * manager to hide its ads. It then activates one bus with its camera from "Bus", moves that bus to
 * a marker for level 8 or a racing level, stores the stop count for "Level_is", turns on the
 * chosen level and racing level objects, zeroes the run counters and shows one instruction panel
 * for five seconds. Other code writes the counters to PlayerPrefs, and Update copies them into the
 * Text fields every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gmae_Palye : MonoBehaviour {

	public Text Pessagners;
	public Text Extra;
	public Text Stop_Late_mintue;
	public Text Mistake_;
	public Text Score_is;
	public Text Total_cah;
	public Text Rac_Score;
	/// <summary>
	/// Parallel arrays: BUS_SEt uses the "Bus" pref as the index into both, so bus i is shown
	/// together with camera i.
	/// </summary>
	public GameObject[] Bus_;
	public GameObject[] camera_;
	public GameObject[] Levels_;
	public GameObject[] Racing_Levels_;

	/// <summary>
	/// Spawn marker used only when "Level_is" is 8; the bus takes its position but keeps its own
	/// rotation.
	/// </summary>
	public GameObject L_8_Pos;

	/// <summary>
	/// Marker for racing levels 1 to 3; the bus is placed 30 units along negative x from it.
	/// </summary>
	public GameObject R_1_3_Pos;
	/// <summary>
	/// Marker for racing levels 4 and 5; the bus takes its exact position and its yaw minus 180
	/// degrees.
	/// </summary>
	public GameObject R_4_5_pos;





	/// <summary>
	/// Instruction panels: Start shows one of them according to mode and level, and False_Indt
	/// hides all four.
	/// </summary>
	public GameObject Level1_Instruct;
	public GameObject Level1_Instruct2;
	public GameObject Level1_Instruct3;
	public GameObject Level1_Instruct4;

	public static Gmae_Palye Gmae_Palye_obj;
	
	void Start () {
        // Assigned first so other scripts can reach this component through the static field once
        // Start has run.
        Gmae_Palye_obj = this;
        // Restores normal speed whatever time scale was left in place before this scene loaded.
        Time.timeScale = 1;
        if (PlayerPrefs.GetInt("remove_ads") == 0)
        {
            AdsManager.Instance.hideNativeAd();
            AdsManager.Instance.HideBanner();
        }
		// Goes through the panel handler's static instance, which must already be set when this
		// Start runs.
		Panel_Handler.Panel_Handler_obj.Loading_Fasle ();


		BUS_SEt ();

		// Stops per level: 1 gives 2, 2 and 3 give 3, 4 and 6 give 4, 5, 7 and 8 give 5, 9 and 10
		// give 6. Any other "Level_is", including 0, leaves the stored "Number_Of_Stop" as it was.
		if (PlayerPrefs.GetInt ("Level_is") == 1) {
			PlayerPrefs.SetInt ("Number_Of_Stop", 2);
		}

		if (PlayerPrefs.GetInt ("Level_is") == 2) {
			PlayerPrefs.SetInt ("Number_Of_Stop", 3);
		}

		if (PlayerPrefs.GetInt ("Level_is") == 3) {
			PlayerPrefs.SetInt ("Number_Of_Stop", 3);
		}

		if (PlayerPrefs.GetInt ("Level_is") == 4) {
			PlayerPrefs.SetInt ("Number_Of_Stop", 4);
		}

		if (PlayerPrefs.GetInt ("Level_is") == 5) {
			PlayerPrefs.SetInt ("Number_Of_Stop", 5);
		}

		if (PlayerPrefs.GetInt ("Level_is") == 6) {
			PlayerPrefs.SetInt ("Number_Of_Stop", 4);
		}

		if (PlayerPrefs.GetInt ("Level_is") == 7) {
			PlayerPrefs.SetInt ("Number_Of_Stop", 5);
		}

		if (PlayerPrefs.GetInt ("Level_is") == 8) {
			PlayerPrefs.SetInt ("Number_Of_Stop", 5);
		}

		if (PlayerPrefs.GetInt ("Level_is") == 9) {
			PlayerPrefs.SetInt ("Number_Of_Stop", 6);
		}

		if (PlayerPrefs.GetInt ("Level_is") == 10) {
			PlayerPrefs.SetInt ("Number_Of_Stop", 6);
		}


		// Each of these turns off all of its objects first, so a pref value its switch does not
		// handle leaves none of them active.
		Selected_Level ();
		Racing_mode_selecteed ();


		// The counters start at zero on every scene load, so a new run never shows the previous
		// run's values.
		PlayerPrefs.SetInt ("Pessagners",0);
		PlayerPrefs.SetInt ("Extra_POINT",0);
		PlayerPrefs.SetInt ("Stop_Late",0);
		PlayerPrefs.SetInt ("Mistake",0);
		PlayerPrefs.SetInt ("Current_Scroe",0);
		Game_Paly_Bg_Script.Instance = false;

		// Order of checks: free mode first, then any nonzero racing level, then levels 1, 3, 5 and
		// 9. For example, with Free_mode 0, Rac_Level_is 0 and Level_is 4, the second panel is
		// shown. Every branch schedules False_Indt after 5 seconds.
		if (PlayerPrefs.GetInt ("Free_mode") == 1) {
			Level1_Instruct4.SetActive (true);
			Invoke ("False_Indt",5f);
		}else
		if (PlayerPrefs.GetInt ("Rac_Level_is") != 0) {
			Level1_Instruct3.SetActive (true);
			Invoke ("False_Indt",5f);
		} else if (PlayerPrefs.GetInt ("Level_is") ==1|| PlayerPrefs.GetInt ("Level_is") ==3|| PlayerPrefs.GetInt ("Level_is") ==5|| PlayerPrefs.GetInt ("Level_is") ==9) {
			Level1_Instruct.SetActive (true);
			Invoke ("False_Indt",5f);
		} else {
			Level1_Instruct2.SetActive (true);
			Invoke ("False_Indt",5f);
		}
	}

	/// <summary>
	/// Hides all four panels, so it does not need to know which one Start chose.
	/// </summary>
	void False_Indt()
	{
		Level1_Instruct.SetActive (false);
		Level1_Instruct2.SetActive (false);
		Level1_Instruct3.SetActive (false);
		Level1_Instruct4.SetActive (false);
	}


	/// <summary>
	/// Six branches that differ only in the index, one for each "Bus" value from 0 to 5; any other
	/// value changes no bus or camera. Within a branch the level 8 check runs before the racing
	/// checks, so a racing position overwrites the level 8 one when both apply.
	/// </summary>
	void BUS_SEt(){
		if (PlayerPrefs.GetInt ("Bus") == 0) {
			// Everything is turned off before one pair is turned on, so exactly one bus and one
			// camera end up active.
			Bus_and_Camera_False ();
			Bus_ [0].SetActive (true);
			camera_ [0].SetActive (true);

			if (PlayerPrefs.GetInt ("Level_is") == 8) {
				Bus_ [0].transform.position = L_8_Pos.transform.position;

			}
			// Worked case: with the marker at (100, 0, 50) and yaw 90, racing level 1 puts the bus
			// at (70, 0, 50) with yaw 360, which faces the same way as 0. Levels 2 and 3 use the
			// same position but copy the marker's rotation unchanged.
			if (PlayerPrefs.GetInt ("Rac_Level_is") == 1) {

				Bus_ [0].transform.position = R_1_3_Pos.transform.position+ new Vector3(-30,0,0);
				Bus_ [0].transform.eulerAngles = R_1_3_Pos.transform.eulerAngles + new Vector3 (0,270,0);
			}

			if (PlayerPrefs.GetInt ("Rac_Level_is") == 4||PlayerPrefs.GetInt ("Rac_Level_is") == 5) {

				Bus_ [0].transform.position = R_4_5_pos.transform.position ;
				Bus_ [0].transform.eulerAngles = R_4_5_pos.transform.eulerAngles + new Vector3 (0, -180, 0);
			}

			if (PlayerPrefs.GetInt ("Rac_Level_is") == 3||PlayerPrefs.GetInt ("Rac_Level_is") == 2) {

				Bus_ [0].transform.position = R_1_3_Pos.transform.position+ new Vector3(-30,0,0);
				Bus_ [0].transform.eulerAngles = R_1_3_Pos.transform.eulerAngles;
			}


		}

		if (PlayerPrefs.GetInt ("Bus") == 1) {
			Bus_and_Camera_False ();
			Bus_ [1].SetActive (true);
			camera_ [1].SetActive (true);
			if (PlayerPrefs.GetInt ("Level_is") == 8) {
				Bus_ [1].transform.position = L_8_Pos.transform.position;

			}

			if (PlayerPrefs.GetInt ("Rac_Level_is") == 1) {

				Bus_ [1].transform.position = R_1_3_Pos.transform.position+ new Vector3(-30,0,0);
				Bus_ [1].transform.eulerAngles = R_1_3_Pos.transform.eulerAngles + new Vector3 (0,270,0);
			}

			if (PlayerPrefs.GetInt ("Rac_Level_is") == 4||PlayerPrefs.GetInt ("Rac_Level_is") == 5) {

				Bus_ [1].transform.position = R_4_5_pos.transform.position ;
				Bus_ [1].transform.eulerAngles = R_4_5_pos.transform.eulerAngles + new Vector3 (0, -180, 0);
			}

			if (PlayerPrefs.GetInt ("Rac_Level_is") == 3||PlayerPrefs.GetInt ("Rac_Level_is") == 2) {

				Bus_ [1].transform.position = R_1_3_Pos.transform.position+ new Vector3(-30,0,0);
				Bus_ [1].transform.eulerAngles = R_1_3_Pos.transform.eulerAngles;
			}


		}

		if (PlayerPrefs.GetInt ("Bus") == 2) {
			Bus_and_Camera_False ();
			Bus_ [2].SetActive (true);
			camera_ [2].SetActive (true);
			if (PlayerPrefs.GetInt ("Level_is") == 8) {
				Bus_ [2].transform.position = L_8_Pos.transform.position;

			}
			if (PlayerPrefs.GetInt ("Rac_Level_is") == 1) {

				Bus_ [2].transform.position = R_1_3_Pos.transform.position+ new Vector3(-30,0,0);
				Bus_ [2].transform.eulerAngles = R_1_3_Pos.transform.eulerAngles + new Vector3 (0, 270, 0);
			}

			if (PlayerPrefs.GetInt ("Rac_Level_is") == 4||PlayerPrefs.GetInt ("Rac_Level_is") == 5) {

				Bus_ [2].transform.position = R_4_5_pos.transform.position;
				Bus_ [2].transform.eulerAngles = R_4_5_pos.transform.eulerAngles + new Vector3 (0, -180, 0);
			}
			if (PlayerPrefs.GetInt ("Rac_Level_is") == 3||PlayerPrefs.GetInt ("Rac_Level_is") == 2) {

				Bus_ [2].transform.position = R_1_3_Pos.transform.position+ new Vector3(-30,0,0);
				Bus_ [2].transform.eulerAngles = R_1_3_Pos.transform.eulerAngles;
			}

		}

		if (PlayerPrefs.GetInt ("Bus") == 3) {
			Bus_and_Camera_False ();
			Bus_ [3].SetActive (true);
			camera_ [3].SetActive (true);
			if (PlayerPrefs.GetInt ("Level_is") == 8) {
				Bus_ [3].transform.position = L_8_Pos.transform.position;

			}
			if (PlayerPrefs.GetInt ("Rac_Level_is") == 1) {

				Bus_ [3].transform.position = R_1_3_Pos.transform.position + new Vector3 (-30, 0, 0);
				Bus_ [3].transform.eulerAngles = R_1_3_Pos.transform.eulerAngles + new Vector3 (0, 270, 0);
			}

			if (PlayerPrefs.GetInt ("Rac_Level_is") == 4||PlayerPrefs.GetInt ("Rac_Level_is") == 5) {

				Bus_ [3].transform.position = R_4_5_pos.transform.position ;
				Bus_ [3].transform.eulerAngles = R_4_5_pos.transform.eulerAngles + new Vector3 (0, -180, 0);
			}

			if (PlayerPrefs.GetInt ("Rac_Level_is") == 3||PlayerPrefs.GetInt ("Rac_Level_is") == 2) {

				Bus_ [3].transform.position = R_1_3_Pos.transform.position+ new Vector3(-30,0,0);
				Bus_ [3].transform.eulerAngles = R_1_3_Pos.transform.eulerAngles;
			}

		}

		if (PlayerPrefs.GetInt ("Bus") == 4) {
			Bus_and_Camera_False ();
			Bus_ [4].SetActive (true);
			camera_ [4].SetActive (true);
			if (PlayerPrefs.GetInt ("Level_is") == 8) {
				Bus_ [4].transform.position = L_8_Pos.transform.position;

			}

			if (PlayerPrefs.GetInt ("Rac_Level_is") == 1) {

				Bus_ [4].transform.position = R_1_3_Pos.transform.position+ new Vector3(-30,0,0);
				Bus_ [4].transform.eulerAngles = R_1_3_Pos.transform.eulerAngles + new Vector3 (0, 270, 0);
			}

			if (PlayerPrefs.GetInt ("Rac_Level_is") == 4||PlayerPrefs.GetInt ("Rac_Level_is") == 5) {

				Bus_ [4].transform.position = R_4_5_pos.transform.position;
				Bus_ [4].transform.eulerAngles = R_4_5_pos.transform.eulerAngles + new Vector3 (0, -180, 0);
			}

			if (PlayerPrefs.GetInt ("Rac_Level_is") == 3||PlayerPrefs.GetInt ("Rac_Level_is") == 2) {

				Bus_ [4].transform.position = R_1_3_Pos.transform.position+ new Vector3(-30,0,0);
				Bus_ [4].transform.eulerAngles = R_1_3_Pos.transform.eulerAngles;
			}

		}

		if (PlayerPrefs.GetInt ("Bus") == 5) {
			Bus_and_Camera_False ();
			Bus_ [5].SetActive (true);
			camera_ [5].SetActive (true);
			if (PlayerPrefs.GetInt ("Level_is") == 8) {
				Bus_ [5].transform.position = L_8_Pos.transform.position;

			}
			if (PlayerPrefs.GetInt ("Rac_Level_is") == 1) {

				Bus_ [5].transform.position = R_1_3_Pos.transform.position+ new Vector3(-30,0,0);
				Bus_ [5].transform.eulerAngles = R_1_3_Pos.transform.eulerAngles + new Vector3 (0, 270, 0);
			}

			if (PlayerPrefs.GetInt ("Rac_Level_is") == 4||PlayerPrefs.GetInt ("Rac_Level_is") == 5) {

				Bus_ [5].transform.position = R_4_5_pos.transform.position;
				Bus_ [5].transform.eulerAngles = R_4_5_pos.transform.eulerAngles + new Vector3 (0, -180, 0);
			}

			if (PlayerPrefs.GetInt ("Rac_Level_is") == 3||PlayerPrefs.GetInt ("Rac_Level_is") == 2) {

				Bus_ [5].transform.position = R_1_3_Pos.transform.position+ new Vector3(-30,0,0);
				Bus_ [5].transform.eulerAngles = R_1_3_Pos.transform.eulerAngles;
			}

		}
	}

	/// <summary>
	/// Indexes camera_ with the bus index, so camera_ must have at least as many entries as Bus_ or
	/// the loop throws.
	/// </summary>
	void Bus_and_Camera_False(){

		for (int i = 0; i < Bus_.Length; i++) {
			Bus_ [i].SetActive (false);
			camera_ [i].SetActive (false);
		}
	}



	/// <summary>
	/// Level_is 1 to 10 activates the entry with the same index, so Levels_ needs at least 11
	/// entries; this switch never turns on entry 0.
	/// </summary>
	void Selected_Level(){
		Levels_false_All ();
		switch (PlayerPrefs.GetInt ("Level_is")) {
		case 1:
			Levels_ [1].SetActive (true);
			break;
		case 2:
			Levels_ [2].SetActive (true);
			break;
		case 3:
			Levels_ [3].SetActive (true);
			break;
		case 4:
			Levels_ [4].SetActive (true);
			break;
		case 5:
			Levels_ [5].SetActive (true);
			break;
		case 6:
			Levels_ [6].SetActive (true);
			break;
		case 7:
			Levels_ [7].SetActive (true);
			break;
		case 8:
			Levels_ [8].SetActive (true);
			break;
		case 9:
			Levels_ [9].SetActive (true);
			break;
		case 10:
			Levels_ [10].SetActive (true);
			break;
		}
	}

	void Levels_false_All(){
		for (int i = 0; i < Levels_.Length; i++) {
			Levels_ [i].SetActive (false);
		}
	}

	/// <summary>
	/// Rac_Level_is 1 to 5 activates the entry with the same index; 0, the value used outside
	/// racing, leaves every racing level off.
	/// </summary>
	void Racing_mode_selecteed(){
		Racing_Levels_false_All ();
		switch (PlayerPrefs.GetInt ("Rac_Level_is")) {
		case 1:
			Racing_Levels_ [1].SetActive (true);
			break;
		case 2:
			Racing_Levels_ [2].SetActive (true);
			break;
		case 3:
			Racing_Levels_ [3].SetActive (true);
			break;
		case 4:
			Racing_Levels_ [4].SetActive (true);
			break;
		case 5:
			Racing_Levels_ [5].SetActive (true);
			break;
		}
	}

	void Racing_Levels_false_All(){
		// The loop is bounded by Bus_.Length, so Racing_Levels_ needs at least that many entries,
		// and any entries past that count are not turned off here.
		for (int i = 0; i < Bus_.Length; i++) {
			Racing_Levels_ [i].SetActive (false);
		}
	}

	/// <summary>
	/// Loads the scene by name, so that name must match a scene included in the build.
	/// </summary>
	public void Aasume(){
                      
		Application.LoadLevel ("RCC_Bus_selection");
	}

	/// <summary>
	/// Reads PlayerPrefs every frame; a key that was never set shows 0. Score, race score and total
	/// cash all show the same "Current_Scroe" value.
	/// </summary>
	void Update () {
		Score_is.text = ""+PlayerPrefs.GetInt("Current_Scroe");
		Pessagners.text = ""+PlayerPrefs.GetInt("Pessagners");
		Extra.text = ""+PlayerPrefs.GetInt("Extra_POINT");
		Stop_Late_mintue.text = ""+PlayerPrefs.GetInt("Stop_Late");
		Mistake_.text = ""+PlayerPrefs.GetInt("Mistake");
		Rac_Score.text = ""+PlayerPrefs.GetInt("Current_Scroe");
		Total_cah.text = ""+PlayerPrefs.GetInt("Current_Scroe");

	}
}
