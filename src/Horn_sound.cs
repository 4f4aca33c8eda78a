/*
 * Plays the horn while a button is held: the pointer methods set Horn, and Update sets the volume
 * and plays the clip from it each frame.
 */
using UnityEngine;

public class Horn_sound : MonoBehaviour {



	public bool Horn;
	public AudioSource aduio;
	public AudioClip Audio_clip_Horn;

	void Start () {
		Horn = false;
	}

	public void Poitner_Down(){
		Horn = true;
	}

	public void Pointer_up(){
		Horn = false;
	}
	
	void Update () {

		if (Horn == false) {
			aduio.volume = 0;
		}
		if (Horn == true) {
			aduio.volume = 1;
			aduio.PlayOneShot(Audio_clip_Horn);
		}

	}
}
