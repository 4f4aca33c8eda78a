/*
 * Drives a bus-selection screen. The chosen bus index is kept in the "Bus" PlayerPrefs key (0..5)
 * and mirrored in busNumber (1..6). Next_Right and Back_Left step busNumber with wraparound, show
 * that bus model and, if the bus is locked, show its price button. Update eases the camera along z
 * toward the chosen bus and keeps the cash label in sync with the "Cash" key, so rewards and
 * purchases appear without extra calls. Select_And_Load_Level reads the stored index, charges the
 * price once to set a "Bus_N_Unlock" flag, and then loads the level-selection scene or shows the
 * not-enough-cash panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;




public class Selectio_BUs : MonoBehaviour
{
	public GameObject Info_Panel;

	public GameObject Buy_Panel;
	public Text Cash_;

	public Button Select_Btn;

	/// <summary>
	/// Entry k belongs to Buses[k + 1]; bus 0 has no price button and no unlock key.
	/// </summary>
	public GameObject[] Bus_Prices_Button;

	public GameObject[] Buses;

	public GameObject Not_Eng_Cash;
	public GameObject[] Info_Panels;

	public GameObject My_cam;
		

	/// <summary>
	/// One-based: busNumber 1 is Buses[0] and a stored "Bus" of 0.
	/// </summary>
	public int busNumber;
	public GameObject notavailalble;


	/// <summary>
	/// Not set until Start runs, so callers that read it earlier do not get this instance.
	/// </summary>
	public static Selectio_BUs Selectio_BUs_obj;

	void Awake()
	{
		// Writes the current value back, which stores 0 when the key is missing.
		PlayerPrefs.SetInt ("Bus",PlayerPrefs.GetInt ("Bus"));

		// Maps a stored 0..5 to busNumber 1..6. For example, a saved "Bus" of 2 gives busNumber 3,
		// which Update turns into a camera target z of 0.
		busNumber = PlayerPrefs.GetInt ("Bus", 0) + 1;
	}

	public void NotVideo()

	{
		notavailalble.SetActive(true);
		// Invoke runs on scaled time, so the message hides after one second only while
		// Time.timeScale is above zero.
		Invoke("NotVideoCencel", 1);
		
	}
	public void NotVideoCencel()
	{
		
		notavailalble.SetActive(false);
		
	}
	public void back_Buy()
	{
		Buy_Panel.SetActive (false);
	}
	public void Buy_Now()
	{
		Buy_Panel.SetActive (true);
	}

	void Start ()
	{ 
		// The banner shows only when the "remove_ads" flag is 0; an unset key also reads as 0.
		if (PlayerPrefs.GetInt ("remove_ads") == 0) {
			AdsManager.Instance.ShowBanner ();

		}



		// Time.timeScale persists across scene loads, and at 0 the deltaTime-based camera easing
		// in Update and the Invoke delays would stall, so it is reset here.
		Time.timeScale = 1;
		Buy_Panel.SetActive (false);

		Selectio_BUs_obj = this;


		Not_Eng_Cash.SetActive (false);
		Bus_Prices_False ();

		// Concatenating with string.Empty turns the int into its decimal text.
		Cash_.text = string.Empty + PlayerPrefs.GetInt ("Cash");
	}
	/// <summary>
	/// Hides every info panel, then shows each panel whose bus at the same index is active in the
	/// hierarchy. Indices 0..5 are read, so both arrays need at least six entries.
	/// </summary>
	public void Info_Panel_Fun()
	{
		for (int i = 0; i < Info_Panels.Length; i++)
		{
			Info_Panels [i].SetActive (false);

		}
		if (Buses [0].activeInHierarchy) {
			Info_Panels [0].SetActive (true);

		}
		if (Buses [1].activeInHierarchy) {
			Info_Panels [1].SetActive (true);

		}
		if (Buses [2].activeInHierarchy) {
			Info_Panels [2].SetActive (true);

		}
		if (Buses [3].activeInHierarchy) {
			Info_Panels [3].SetActive (true);

		}
		if (Buses [4].activeInHierarchy) {
			Info_Panels [4].SetActive (true);

		}
		if (Buses [5].activeInHierarchy) {
			Info_Panels [5].SetActive (true);

		}
	}



	public void Rewarded_Vedio()
	{
		// When Unity Ads has no ad ready, the request goes to AdsManager instead; only the Unity
		// Ads path grants cash in this method.
		if(Advertisement.IsReady())
		{ 

			Advertisement.Show("rewardedVideo", new ShowOptions() {
				resultCallback = result => {
					Debug.Log(result.ToString());
					// Only a fully watched video adds 5000 to "Cash"; other results are logged and
					// give nothing. Update shows the new total on the next frame.
					if(result == ShowResult.Finished) {
						Debug.Log("Watched full Video . Result was :: " + result);
						PlayerPrefs.SetInt ("Cash",  PlayerPrefs.GetInt ("Cash")+5000);

					} else {
						Debug.Log("No award given. Result was :: " + result);
					}

				}
			});

			
		}
		else
		{
			
		
			AdsManager.Instance.ShowRewardBasedVideo ();

		}

	}


	public void Cash_Free()
	{
		// Each purchase button passes a fixed product id to PurchaseHandler; any cash stored in
		// PlayerPrefs shows up through Update.
		PurchaseHandler.instance.Purchase ("cash");
	}
	public void Cahs_99()
	{
		PurchaseHandler.instance.Purchase ("cash_99");
	}
	public void Cahs_1_99()
	{
		PurchaseHandler.instance.Purchase ("cash_199");
	}
	public void Cahs_299()
	{
		PurchaseHandler.instance.Purchase ("cash_299");
	}
	public void Next_Right(){

		// Steps forward and wraps past 6 to 1. For example, busNumber 6 becomes 7 and then 1, so
		// Buses[0] is shown and "Bus" is stored as 0.
		busNumber = busNumber + 1;	
		if (busNumber > 6) {
			busNumber = 1;	
		}



		// Each branch hides all price buttons and activates Buses[busNumber - 1]. It shows
		// Bus_Prices_Button[busNumber - 2] if that bus's unlock flag is 0, then saves busNumber -
		// 1 as "Bus" for Select_And_Load_Level.
		if (busNumber == 2) {
			Bus_Prices_False ();
			Buses [1].SetActive (true);
			if (PlayerPrefs.GetInt ("Bus_1_Unlock") == 0) {
				Bus_Prices_Button [0].SetActive (true);

			}
			PlayerPrefs.SetInt ("Bus", 1);
		} else if (busNumber == 3) {
			Bus_Prices_False ();
			Buses [2].SetActive (true);
			if (PlayerPrefs.GetInt ("Bus_2_Unlock") == 0) {
				Bus_Prices_Button [1].SetActive (true);

			}
			PlayerPrefs.SetInt ("Bus", 2);
		} else if (busNumber == 4) {
			Bus_Prices_False ();
			Buses [3].SetActive (true);
			if (PlayerPrefs.GetInt ("Bus_3_Unlock") == 0) {
				Bus_Prices_Button [2].SetActive (true);

			}
			PlayerPrefs.SetInt ("Bus", 3);
		} else if (busNumber == 5) {
			Bus_Prices_False ();
			Buses [4].SetActive (true);
			if (PlayerPrefs.GetInt ("Bus_4_Unlock") == 0) {
				Bus_Prices_Button [3].SetActive (true);

			}
			PlayerPrefs.SetInt ("Bus", 4);
		} else if (busNumber == 6) {
			Bus_Prices_False ();
			Buses [5].SetActive (true);
			if (PlayerPrefs.GetInt ("Bus_5_Unlock") == 0) {
				Bus_Prices_Button [4].SetActive (true);

			}
			PlayerPrefs.SetInt ("Bus", 5);
		} else {
			Bus_Prices_False ();
			Buses [0].SetActive (true);
			PlayerPrefs.SetInt ("Bus", 0);

		}
	}

	public void Back_Left(){

		busNumber = busNumber - 1;	
		// Wraps below 1 to 6, mirroring Next_Right; the branches then apply the same index
		// mapping.
		if (busNumber < 1) {
			busNumber = 6;	
		}

		if (busNumber == 5) {
			Bus_Prices_False ();
			Buses [4].SetActive (true);
			if (PlayerPrefs.GetInt ("Bus_4_Unlock") == 0) {
				Bus_Prices_Button [3].SetActive (true);

			}
			PlayerPrefs.SetInt ("Bus", 4);
		} else if (busNumber == 4) {
			Bus_Prices_False ();
			Buses [3].SetActive (true);
			if (PlayerPrefs.GetInt ("Bus_3_Unlock") == 0) {
				Bus_Prices_Button [2].SetActive (true);

			}
			PlayerPrefs.SetInt ("Bus", 3);
		} else if (busNumber == 3) {
			Bus_Prices_False ();
			Buses [2].SetActive (true);
			if (PlayerPrefs.GetInt ("Bus_2_Unlock") == 0) {
				Bus_Prices_Button [1].SetActive (true);

			}
			PlayerPrefs.SetInt ("Bus", 2);
		} else if (busNumber == 2) {
			Bus_Prices_False ();
			Buses [1].SetActive (true);
			if (PlayerPrefs.GetInt ("Bus_1_Unlock") == 0) {
				Bus_Prices_Button [0].SetActive (true);
			
			}
			PlayerPrefs.SetInt ("Bus", 1);
		} else if (busNumber == 1) {
			Bus_Prices_False ();
			Buses [0].SetActive (true);
			PlayerPrefs.SetInt ("Bus", 0);
		} else if (busNumber == 6) {
			Bus_Prices_False ();
			Buses [5].SetActive (true);
			if (PlayerPrefs.GetInt ("Bus_5_Unlock") == 0) {
				Bus_Prices_Button [4].SetActive (true);

			}
			PlayerPrefs.SetInt ("Bus", 5);
		} else {
			
		}


	}

	public void Cash_Panel()
	{
		Not_Eng_Cash.SetActive (false);
	}
	public void Goto_Main()
	{
		Application.LoadLevel ("RCC_Game_Main_menu");

	}
	public void Select_And_Load_Level(){
	
		// The separate ifs act as a single choice because "Bus" does not change inside this
		// method. Bus 0 is free and never needs an unlock flag.
		if (PlayerPrefs.GetInt ("Bus") == 0) {
			Application.LoadLevel ("RCC_Game_Level_selection");
		}
		if (PlayerPrefs.GetInt ("Bus") == 1) {
			if (PlayerPrefs.GetInt ("Bus_1_Unlock") == 1) {
				Application.LoadLevel ("RCC_Game_Level_selection");
			} else {
				// Checks the price against the stored cash. For example, with 5000 cash, bus 1
				// costs 3000, which leaves 2000 and sets "Bus_1_Unlock", so later selections load
				// without paying.
				if (PlayerPrefs.GetInt ("Cash") >= 3000) {
				
					PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash")-3000);
					PlayerPrefs.SetInt ("Bus_1_Unlock", 1);
					Application.LoadLevel ("RCC_Game_Level_selection");
				} else {
					// Not enough cash: nothing is saved and the scene stays loaded; Cash_Panel
					// hides this panel again.
					Not_Eng_Cash.SetActive (true);
				}
			}
		}

		if (PlayerPrefs.GetInt ("Bus") == 2) {
			if (PlayerPrefs.GetInt ("Bus_2_Unlock") == 1) {
				Application.LoadLevel ("RCC_Game_Level_selection");
			} else {
				// Prices rise with each bus: 10000, 25000, 50000 and 75000 for buses 2 to 5, each
				// deducted once before its flag is set.
				if (PlayerPrefs.GetInt ("Cash") >= 10000) {


					PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash")-10000);
					PlayerPrefs.SetInt ("Bus_2_Unlock", 1);
					Application.LoadLevel ("RCC_Game_Level_selection");
				} else {
					Not_Eng_Cash.SetActive (true);
				}
			}
		}
		if (PlayerPrefs.GetInt ("Bus") == 3) {
			
			if (PlayerPrefs.GetInt ("Bus_3_Unlock") == 1) {
				Application.LoadLevel ("RCC_Game_Level_selection");
			} else {
				if (PlayerPrefs.GetInt ("Cash") >= 25000) {


					PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash")-25000);
					PlayerPrefs.SetInt ("Bus_3_Unlock", 1);
					Application.LoadLevel ("RCC_Game_Level_selection");
				} else {
					Not_Eng_Cash.SetActive (true);
				}
			}
		}
		if (PlayerPrefs.GetInt ("Bus") == 4) {
			if (PlayerPrefs.GetInt ("Bus_4_Unlock") == 1) {
				Application.LoadLevel ("RCC_Game_Level_selection");
			} else {
				if (PlayerPrefs.GetInt ("Cash") >= 50000) {


					PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash")-50000);
					PlayerPrefs.SetInt ("Bus_4_Unlock", 1);
					Application.LoadLevel ("RCC_Game_Level_selection");
				} else {
					Not_Eng_Cash.SetActive (true);
				}
			}
		}
		if (PlayerPrefs.GetInt ("Bus") == 5) {
			if (PlayerPrefs.GetInt ("Bus_5_Unlock") == 1) {
				Application.LoadLevel ("RCC_Game_Level_selection");
			} else {
				if (PlayerPrefs.GetInt ("Cash") >= 75000) {


					PlayerPrefs.SetInt ("Cash", PlayerPrefs.GetInt ("Cash")-75000);
					PlayerPrefs.SetInt ("Bus_5_Unlock", 1);
					Application.LoadLevel ("RCC_Game_Level_selection");
				} else {
					Not_Eng_Cash.SetActive (true);
				}
			}
		}
	}
	void Update()
	{
		// Refreshed every frame so that cash changed by the rewarded-video callback or by
		// purchases is shown without a separate update call.
		Cash_.text = string.Empty + PlayerPrefs.GetInt ("Cash");
		if (busNumber == 1) {
			// The target z is 30 - 10 * busNumber, giving 20, 10, 0, -10, -20 and -30. Lerp with
			// Time.deltaTime * 2 covers that share of the remaining gap each frame, about 3.3% at
			// 60 fps. Moving from z 20 toward 10, the first frame lands near 19.67.
			My_cam.transform.position = new Vector3 (My_cam.transform.position.x, My_cam.transform.position.y, Mathf.Lerp (My_cam.transform.position.z, 20, Time.deltaTime * 2f));

		} else if (busNumber == 2) {
			// Re-shows the locked bus's price button every frame, so it stays visible while its
			// unlock flag is 0, whatever else hid it.
			if (PlayerPrefs.GetInt ("Bus_1_Unlock") == 0) {
				Bus_Prices_Button [0].SetActive (true);

			}
			My_cam.transform.position = new Vector3 (My_cam.transform.position.x, My_cam.transform.position.y, Mathf.Lerp (My_cam.transform.position.z, 10, Time.deltaTime * 2f));
		} else if (busNumber == 3) {
			if (PlayerPrefs.GetInt ("Bus_2_Unlock") == 0) {
				Bus_Prices_Button [1].SetActive (true);

			}
			My_cam.transform.position = new Vector3 (My_cam.transform.position.x, My_cam.transform.position.y, Mathf.Lerp (My_cam.transform.position.z, 0, Time.deltaTime * 2f));
		} else if (busNumber == 4) {
			if (PlayerPrefs.GetInt ("Bus_3_Unlock") == 0) {
				Bus_Prices_Button [2].SetActive (true);

			}
			My_cam.transform.position = new Vector3 (My_cam.transform.position.x, My_cam.transform.position.y, Mathf.Lerp (My_cam.transform.position.z, -10, Time.deltaTime * 2f));
		} else if (busNumber == 5) {
			if (PlayerPrefs.GetInt ("Bus_4_Unlock") == 0) {
				Bus_Prices_Button [3].SetActive (true);

			}
			My_cam.transform.position = new Vector3 (My_cam.transform.position.x, My_cam.transform.position.y, Mathf.Lerp (My_cam.transform.position.z, -20, Time.deltaTime * 2f));
		} else if (busNumber == 6) {
			if (PlayerPrefs.GetInt ("Bus_5_Unlock") == 0) {
				Bus_Prices_Button [4].SetActive (true);

			}
			My_cam.transform.position = new Vector3 (My_cam.transform.position.x, My_cam.transform.position.y, Mathf.Lerp (My_cam.transform.position.z, -30, Time.deltaTime * 2f));
		}
			

	}

	/// <summary>
	/// Called before a bus is shown, so only the button for the newly shown bus can be turned back
	/// on.
	/// </summary>
	void Bus_Prices_False()
	{
		for (int i = 0; i < Bus_Prices_Button.Length; i++)
		{
			Bus_Prices_Button [i].SetActive (false);

		}
	}




}
