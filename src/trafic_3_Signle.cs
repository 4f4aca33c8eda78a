using UnityEngine;

/// <summary>
/// One three-light traffic signal. S_Light holds the lights in order: 0 red, 1 yellow, 2 green.
/// Each colour call leaves only its own light on.
/// </summary>
public class trafic_3_Signle : MonoBehaviour {

	public GameObject[] S_Light;

	public void S_Lights_off(){
		for (int i = 0; i < S_Light.Length; i++) {
			S_Light [i].SetActive (false);
		}
	}

	public void RED(){
		S_Lights_off ();
		S_Light [0].SetActive (true);
	}

	public void yellow(){
		S_Lights_off ();
		S_Light [1].SetActive (true);
	}

	public void Green(){
		S_Lights_off ();
		S_Light [2].SetActive (true);
	}
}
