using UnityEngine;

/// <summary>
/// Screen fade used at stops and petrol stations: FadeOut shows the full-screen overlay and FadeIn
/// hides it again.
/// </summary>
public class fade_out : MonoBehaviour {

	public GameObject Fade_Image;

	public static fade_out fade_out_Instance;

	void Awake () {
		fade_out_Instance = this;
	}

	public void FadeOut(){
		Fade_Image.SetActive (true);
	}

	public void FadeIn(){
		Fade_Image.SetActive (false);
	}
}
