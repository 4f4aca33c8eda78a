using UnityEngine;

public class Stop_Script2 : MonoBehaviour {

	public bool B_Park=false;
	// Use this for initialization
	void Start () {
		B_Park = false;

	}
	/// <summary>
	/// B_Park is true while a "Player" tagged collider stays in the trigger, and false once it
	/// leaves.
	/// </summary>
	void OnTriggerStay(Collider col)
	{
		if (col.gameObject.tag == "Player") {
			B_Park = true;

		}
	}
	void OnTriggerExit(Collider col)
	{
		if (col.gameObject.tag == "Player") {
			B_Park = false;

		}
	}
	// Update is called once per frame
	void Update () {

	}
}
