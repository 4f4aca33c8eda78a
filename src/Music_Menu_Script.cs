/*
 * Controls the menu music volume through the "BG_music" pref, where 1 means on and 0 means off.
 * Awake finds the AudioSource tagged Menu_sound and, while "First Time" is still 0, defaults the
 * music to on. Start shows the matching icon and sets the volume, and Sound_Off toggles the pref,
 * the icons and the volume.
 */
using UnityEngine;

public class Music_Menu_Script : MonoBehaviour {

	public AudioSource Audio;
	public GameObject Sound_Of;
	public GameObject Sound_On;

	public static Music_Menu_Script Music_Menu_Script_opbj;

	void Awake(){
		Audio = GameObject.FindGameObjectWithTag ("Menu_sound").GetComponent<AudioSource> ();
		if (PlayerPrefs.GetInt ("First Time") == 0) {
			PlayerPrefs.SetInt ("BG_music", 1);
			PlayerPrefs.SetInt ("First Time", 1);

		}
		
	}

	// Use this for initialization
	void Start () {
		Music_Menu_Script_opbj = this;
		if (PlayerPrefs.GetInt ("BG_music") == 0) {
			Sound_Of.SetActive (true);
			Sound_On.SetActive (false);
			PlayerPrefs.SetInt ("BG_music", 0);
			Aduio_off ();
		} else if (PlayerPrefs.GetInt ("BG_music") == 1) {
			Sound_On.SetActive (true);
			Sound_Of.SetActive (false);
			PlayerPrefs.SetInt ("BG_music", 1);
			Aduio_on ();
		}
	}
	
	/// <summary>
	/// Toggles the music: a stored 0 turns it on and a stored 1 turns it off; any other value
	/// changes nothing.
	/// </summary>
	public void Sound_Off(){
		if (PlayerPrefs.GetInt ("BG_music") == 0) {
			Sound_On.SetActive (true);
			Sound_Of.SetActive (false);
			PlayerPrefs.SetInt ("BG_music", 1);
			Aduio_on ();
		} else if (PlayerPrefs.GetInt ("BG_music") == 1) {
			Sound_Of.SetActive (true);
			Sound_On.SetActive (false);
			PlayerPrefs.SetInt ("BG_music", 0);
			Aduio_off ();
		}
	}

	public void Aduio_off(){
			Audio.volume = 0;

	}

	public void Aduio_on(){
			Audio.volume = 1;
	
	}


	void Update () {

		if (PlayerPrefs.GetInt ("BG_music") == 0) {
		}
		if (PlayerPrefs.GetInt ("BG_music") == 1) {
		}
	
	}
}
