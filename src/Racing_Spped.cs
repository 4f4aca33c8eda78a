/*
 * Ramps the speed of the referenced hoMove by repeatedly raising a value and passing it to
 * ChangeSpeed, with the repeat interval and ceiling chosen from the saved racing level.
 */
using UnityEngine;

public class Racing_Spped : MonoBehaviour {
	public hoMove ho_mov_obj;
	public float speed_Inc;
	public bool speed;
	// Use this for initialization
	void Start () {
// Levels 1 to 5 start at 10 and first step after 2 s, then repeat every 2 s for level 1, 3 s for
// level 4 and 4 s otherwise; any other level starts no ramp.
if(PlayerPrefs.GetInt("Rac_Level_is")==1)
		{
			speed_Inc = 10;
			InvokeRepeating ("Invok_speed", 2f, 2f);
		}
if(PlayerPrefs.GetInt("Rac_Level_is")==2)
		{
			InvokeRepeating ("Invok_speed", 2f, 4f);
			speed_Inc = 10;
		}
		if(PlayerPrefs.GetInt("Rac_Level_is")==3)
		{
			InvokeRepeating ("Invok_speed", 2f, 4f);
			speed_Inc = 10;
		}
		if(PlayerPrefs.GetInt("Rac_Level_is")==4)
		{
			InvokeRepeating ("Invok_speed", 2f, 3f);
			speed_Inc = 10;
		}
		if(PlayerPrefs.GetInt("Rac_Level_is")==5)
		{
			InvokeRepeating ("Invok_speed", 2f, 4f);
			speed_Inc = 10;
		}
		speed = false;
	}
	void Speed_Cahnge1()
	{
		ho_mov_obj.ChangeSpeed (30);
	}
	void Speed_Cahnge2()
	{
		ho_mov_obj.ChangeSpeed (40);
	}
	void Speed_Cahnge3()
	{
		ho_mov_obj.ChangeSpeed (50);
	}
	void Speed_Cahnge4()
	{
		ho_mov_obj.ChangeSpeed (45);
	}
	void Increase_Me()
	{
		speed = true;
	}
	void Invok_speed()
	{
		// Each tick adds 1 and applies the value while it is within the level's ceiling (35, 40 or
		// 45). Past the ceiling it drops to 30 without being applied, so level 1 climbs from 11 to
		// 35 once, then cycles from 31 to 35.
		speed_Inc = speed_Inc + 1f;
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 1) {
			if (speed_Inc <= 35) {
				ho_mov_obj.ChangeSpeed (speed_Inc);
			} else {
				speed_Inc = 30;
			}
		}
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 2) {
			if (speed_Inc <= 40) {
				ho_mov_obj.ChangeSpeed (speed_Inc);
			} else {
				speed_Inc = 30;
			}
		}

		if (PlayerPrefs.GetInt ("Rac_Level_is") == 3) {
			if (speed_Inc <= 45) {
				ho_mov_obj.ChangeSpeed (speed_Inc);
			} else {
				speed_Inc = 30;
			}
		}
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 4) {
			if (speed_Inc <= 45) {
				ho_mov_obj.ChangeSpeed (speed_Inc);
			} else {
				speed_Inc = 30;
			}
		}
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 5) {
			if (speed_Inc <= 45) {
				ho_mov_obj.ChangeSpeed (speed_Inc);
			} else {
				speed_Inc = 30;
			}
		}


	
	}
	// Update is called once per frame
	void Update () {
	
	}
}
