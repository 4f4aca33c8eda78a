using UnityEngine;

/// <summary>
/// Background music of the driving level. Panel_Handler mutes it on every panel and turns it back
/// on when play resumes; it starts muted when "BG_music" is 0.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class new_Game_Paly_Bg_Script : MonoBehaviour
{
	public AudioSource audio;
	public static new_Game_Paly_Bg_Script new_Game_Paly_Bg_Script_obj;

	void Awake ()
	{
		new_Game_Paly_Bg_Script_obj = this;
		audio = GetComponent<AudioSource> ();
	}

	void Start ()
	{
		audio.Play ();
		if (PlayerPrefs.GetInt ("BG_music") == 0) {
			Aduio_off ();
		}
	}

	public void Aduio_off ()
	{
		audio.volume = 0;
	}

	public void Aduio_on ()
	{
		audio.volume = 1;
	}
}
