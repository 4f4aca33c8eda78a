/*
 * Spins this object about its local x axis by Object_Hoo_move's speed in degrees per frame, so the
 * spin rate follows the frame rate. It holds still while the parent's hoMove reports waiting.
 */
using UnityEngine;

public class Tyre_Roatation : MonoBehaviour {


	public hoMove Object_Hoo_move;

	public float Speed_change;
	// Use this for initialization
	void Start () {
	

	}

	public void  Rotate () {

		Speed_change = Object_Hoo_move.speed;

		}
	public void Stop_Rotate()
	{
		Speed_change = 0;

	
	}
	
	// Update is called once per frame
	void Update () {
		
		if (gameObject.transform.parent.GetComponent<hoMove> ().waiting) {

			Speed_change = 0;
			return;
		} else {
			Speed_change = Object_Hoo_move.speed;
		}
		transform.Rotate (Speed_change,0,0);

	}
}
