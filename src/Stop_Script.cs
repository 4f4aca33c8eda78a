using UnityEngine;

public class Stop_Script : MonoBehaviour {

	public bool f_Park=false;
	// Use this for initialization
	void Start () {
		f_Park = false;

	}
	/// <summary>
	/// f_Park is true while a "Player" tagged collider stays in the trigger, and false once it
	/// leaves.
	/// </summary>
	void OnTriggerStay(Collider col)
	{
		if (col.gameObject.tag == "Player") {
			f_Park = true;

		}
	}
	void OnTriggerExit(Collider col)
	{
		if (col.gameObject.tag == "Player") {
			f_Park = false;

		}
	}
	// Update is called once per frame
	void Update () {

	}
}
