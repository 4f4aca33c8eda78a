/*
 * Counts down a level time limit shown as whole seconds, or shows "Free" or "Race" instead,
 * depending on the "Rac_Level_is" and "Free_mode" PlayerPrefs keys.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {
 	public Text Time_Is;

	public Panel_Handler Panel_Handler_;

	public float Current_Time;

	public static Timer time_obj;
	// Use this for initialization
	void Start () {
		time_obj = this; 
		// Only non-race levels get a time. The per-level number is just the default, so a saved
		// "Time_Is_this" value overrides it, and a Level_is outside 1..10 keeps the inspector
		// value.
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 0) {
			if (PlayerPrefs.GetInt ("Level_is") == 1) {
				Current_Time = PlayerPrefs.GetFloat ("Time_Is_this",60);
			}
			if (PlayerPrefs.GetInt ("Level_is") == 2) {
				Current_Time = PlayerPrefs.GetFloat ("Time_Is_this",120);
			}
			if (PlayerPrefs.GetInt ("Level_is") == 3) {
				Current_Time = PlayerPrefs.GetFloat ("Time_Is_this",150);
			}
			if (PlayerPrefs.GetInt ("Level_is") == 4) {
				Current_Time = PlayerPrefs.GetFloat ("Time_Is_this",150);
			}
			if (PlayerPrefs.GetInt ("Level_is") == 5) {
				Current_Time = PlayerPrefs.GetFloat ("Time_Is_this",180);
			}
			if (PlayerPrefs.GetInt ("Level_is") == 6) {
				Current_Time = PlayerPrefs.GetFloat ("Time_Is_this",200);
			}
			if (PlayerPrefs.GetInt ("Level_is") == 7) {
				Current_Time = PlayerPrefs.GetFloat ("Time_Is_this",210);
			}
			if (PlayerPrefs.GetInt ("Level_is") == 8) {
				Current_Time = PlayerPrefs.GetFloat ("Time_Is_this",240);
			}
			if (PlayerPrefs.GetInt ("Level_is") == 9) {
				Current_Time = PlayerPrefs.GetFloat ("Time_Is_this",300);
			}
			if (PlayerPrefs.GetInt ("Level_is") == 10) {
				Current_Time = PlayerPrefs.GetFloat ("Time_Is_this",350);
			}
		}

	}
	
	// Update is called once per frame
	void Update () {
		
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 0) {
			if (PlayerPrefs.GetInt ("Free_mode") == 0) {
			// Halving deltaTime makes the clock run at half speed: 60 displayed seconds last 120
			// scaled seconds.
			Current_Time = Current_Time - Time.deltaTime/2;
				Time_Is.text = Mathf.RoundToInt (Current_Time) + " s";
				
			} else {
				Time_Is.text = "Free";
				
			}
		} else {
			Time_Is.text = "Race";

		}
	}
}
