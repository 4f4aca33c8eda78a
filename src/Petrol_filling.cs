/*
 * Trigger volume whose helpers can lift all Rigidbody constraints on the player's parent and chain
 * a fade-in, a fade-out 1.5 s later, and its own destruction 1 s after that.
 */
using UnityEngine;

public class Petrol_filling : MonoBehaviour {
	[SerializeField]private GameObject Player_Is;
	[SerializeField]private int Counter1;
	// Use this for initialization
	void Start () {
		Counter1 = 0;

	}
	void OnTriggerStay(Collider col)
	{
		if (col.tag == "Player") {
		}
	}
	void UnFreez()
	{
		Player_Is.GetComponentInParent<Rigidbody> ().constraints = RigidbodyConstraints.None;
	}
	void Invoke_fade_In()
	{
		fade_out.fade_out_Instance.FadeIn ();
		Invoke ("Invoke_fade_out", 1.5f);
	}
	void Invoke_fade_out()
	{
		fade_out.fade_out_Instance.FadeOut ();
		Destroy (gameObject, 1f);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
