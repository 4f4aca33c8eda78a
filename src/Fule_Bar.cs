using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the fuel level in Input_2; other scripts set it to 1 to refill.
/// </summary>
public class Fule_Bar : MonoBehaviour
{



	public Image F_Bar_Image;

	public  float Input_2;

	public static Fule_Bar Fule_Bar_obj;
	// Use this for initialization

	void Start ()
	{





		// Free mode starts full, but a Level_is or Rac_Level_is branch below may change this
		// afterwards.
		if (PlayerPrefs.GetInt ("Free_mode") == 1) {
			F_Bar_Image.fillAmount = 1;
			Input_2 = 1;
		}



		//Level
		if (PlayerPrefs.GetInt ("Level_is") == 1) {
			
			// Odd levels and levels 9 and 10 start at a tenth of the tank, so the player has to
			// find a petrol station.
			Input_2 = 0.1f;
			
			
		}
		
		if (PlayerPrefs.GetInt ("Level_is") == 2) {
			
			F_Bar_Image.fillAmount = 1;
			Input_2 = 1;
			
			
		}
		if (PlayerPrefs.GetInt ("Level_is") == 3) {
			
			Input_2 = 0.1f;
			
			
			
		}
		
		if (PlayerPrefs.GetInt ("Level_is") == 4) {
			
			F_Bar_Image.fillAmount = 1;
			Input_2 = 1;
			
			
		}
		if (PlayerPrefs.GetInt ("Level_is") == 5) {
			
			Input_2 = 0.1f;
			
			
			
		}
		
		if (PlayerPrefs.GetInt ("Level_is") == 6) {
			
			F_Bar_Image.fillAmount = 1;
			Input_2 = 1;
			
			
			
		}

		if (PlayerPrefs.GetInt ("Level_is") == 7) {
			
			F_Bar_Image.fillAmount = 1;
			Input_2 = 1;
			
			
			
		}

		if (PlayerPrefs.GetInt ("Level_is") == 8) {
			
			F_Bar_Image.fillAmount = 1;
			Input_2 = 1;
			
			
			
		}

		if (PlayerPrefs.GetInt ("Level_is") == 9) {
			
			Input_2 = 0.1f;
			
			
			
		}
		
		if (PlayerPrefs.GetInt ("Level_is") == 10) {
			
			Input_2 = 0.1f;
			
			
			
		}






		//End /////////





		//Rack level/////////////




		if (PlayerPrefs.GetInt ("Rac_Level_is") == 1) {
			
			F_Bar_Image.fillAmount = 1;
			Input_2 = 1;
			
		}
		
		
		
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 2) {
			
			F_Bar_Image.fillAmount = 1;
			Input_2 = 1;
			
		}
		
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 3) {
			
			F_Bar_Image.fillAmount = 1;
			Input_2 = 1;
			
		}
		
		
		
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 4) {
			
			F_Bar_Image.fillAmount = 1;
			Input_2 = 1;
			
		}
		
		
		
		if (PlayerPrefs.GetInt ("Rac_Level_is") == 5) {
			
			F_Bar_Image.fillAmount = 1;
			Input_2 = 1;
			
		}

		//Rack level end/////////
		Fule_Bar_obj = this;
	}


	void Fail_Level ()
	{

		Panel_Handler.Panel_Handler_obj.FAil_Fun ();
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		// An empty tank fails the level only in normal levels; free mode and race levels keep
		// driving. Update keeps running after this, so Fail_Level is queued again only once the
		// last one has run.
		if (Input_2 <= 0.0f) {

			if (PlayerPrefs.GetInt ("Free_mode") != 1) {
				if (PlayerPrefs.GetInt ("Rac_Level_is") < 1) {
					gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
				

					if (!IsInvoking ("Fail_Level"))
						Invoke ("Fail_Level", 0.5f);
				}

			
		
			}
		
		}
	}
}
