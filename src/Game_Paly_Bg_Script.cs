using UnityEngine;

public class Game_Paly_Bg_Script : MonoBehaviour
{
	public AudioSource audio;
	public static bool Instance;

	// Use this for initialization
	void Awake ()
	{
		// Needs an object tagged Menu_sound in the scene, or Awake throws.
		audio = GameObject.FindGameObjectWithTag ("Menu_sound").GetComponent<AudioSource> ();
	
	}

	void Start ()
	{
		
		
		// The static flag makes the first copy persist; later copies destroy themselves and
		// leave the music playing as it is.
		if (Instance) {
			DestroyImmediate (this.gameObject);
			return;
		}
		audio.Play ();


		
	
		Instance = true;
	}

	void Update ()
	{

		// Keeps the music across menu scenes and removes it on entering the driving level.
		if (Application.loadedLevelName != "RCC Game_Level") {
			DontDestroyOnLoad (this.gameObject);
		} else {
			DestroyImmediate (this.gameObject);
		}



	}
}
