/*
 * Gear selector for the shared car controller. Each method hides the P, R and D indicators, shows
 * the one for the chosen gear and calls Direct_Gare, Reverse_Gare or Parking on
 * RCCCarControllerV2.Rcc_car. Park also shows Gas_disbale, which the other two hide.
 */
using UnityEngine;
using UnityEngine.UI;
public class Slider_Fun : MonoBehaviour {
	public GameObject Button_P, Button_R, Button_D;

	public GameObject Gas_disbale;
	public static Slider_Fun obj;
	// Use this for initialization
	void Start () {
		Button_D.SetActive (true);
		Gas_disbale.SetActive (false);
		// Other scripts reach this instance through obj only after Start has run.
		obj = this;

	}

	public void Slider_Direct()
	{
		Button_P.SetActive (false);
		Button_R.SetActive (false);
		Button_D.SetActive (false);
		Gas_disbale.SetActive (false);
		Button_D.SetActive (true);
		RCCCarControllerV2.Rcc_car.Direct_Gare ();

	}
	public void Slider_Revers()
	{
		Button_P.SetActive (false);
		Button_R.SetActive (false);
		Button_D.SetActive (false);
		Gas_disbale.SetActive (false);
		Button_R.SetActive (true);
		RCCCarControllerV2.Rcc_car.Reverse_Gare ();

	}
	public void Car_Park()
	{
		Button_P.SetActive (true);
		Button_R.SetActive (false);
		Button_D.SetActive (false);
		Button_R.SetActive (false);
		Gas_disbale.SetActive (true);
		RCCCarControllerV2.Rcc_car.Parking ();

	}



	// Update is called once per frame
	void Update () {

	}
}
