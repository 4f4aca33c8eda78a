/*
 * Drives the in-game overlay panels for pause, failure, completion, their racing variants, and
 * loading. Each state method activates one panel, deactivates the rest and sets Time.timeScale to
 * 0 to freeze play or 1 to resume. Depending on the stored BG_music and remove_ads preferences, it
 * also mutes or restores audio through the background music script and shows or hides ads through
 * AdsManager. The navigation methods show the loading panel and load another scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Panel_Handler : MonoBehaviour {
	public GameObject Pause_Panel;
	public GameObject Fail_Panel;
	public GameObject Comp_Panel;
	public GameObject Rac_Comp_Panel;
	public GameObject Rac_Fail_Panel;
	public GameObject Loading_Panel;
	/// <summary>
	/// Assigned only in Start, so it is null until the first handler starts and afterwards refers
	/// to the handler that started most recently.
	/// </summary>
	public static Panel_Handler Panel_Handler_obj;

	// Use this for initialization
	void Start () {
		// Hides every panel so the scene opens with no overlay; each panel must be assigned in the
		// Inspector, or SetActive throws before the later panels are hidden.
		Panel_Handler_obj = this;
		Pause_Panel.SetActive (false);
		Fail_Panel.SetActive (false);
		Comp_Panel.SetActive (false);
		Rac_Comp_Panel.SetActive (false);
		Rac_Fail_Panel.SetActive (false);
		Loading_Panel.SetActive (false);
	}
	public void Loading_true()
	{
		Loading_Panel.SetActive (true);
	}
	public void Loading_Fasle()
	{
		Loading_Panel.SetActive (false);
	}
	public void Pasue_Fun()
	{
		// A time scale of 0 stops physics and scaled time while the pause panel is open;
		// Resume_fun sets it back to 1.
		Time.timeScale = 0;
		Pause_Panel.SetActive (true);
		Fail_Panel.SetActive (false);
		Comp_Panel.SetActive (false);
		Rac_Comp_Panel.SetActive (false);
		Rac_Fail_Panel.SetActive (false);
		Loading_Panel.SetActive (false);
		// Only a stored value of exactly 1 counts as music enabled; any other value, including the
		// 0 returned when the key is absent, leaves audio untouched.
		if(PlayerPrefs.GetInt("BG_music")==1)
		{
			AudioListener.volume = 0;
			new_Game_Paly_Bg_Script.new_Game_Paly_Bg_Script_obj.Aduio_off ();

		}
		// Ads run only while remove_ads is 0, which is also the value when the key was never
		// saved.
		if(PlayerPrefs.GetInt("remove_ads")==0)
		{
			AdsManager.Instance.ShowBanner ();
			AdsManager.Instance.showNativeAds ();
			AdsManager.Instance.PauseUnityHeyzappApplovin();
		}
	
	}
	public void Resume_fun()
	{
		Time.timeScale = 1;
		Pause_Panel.SetActive (false);
		Fail_Panel.SetActive (false);
		Comp_Panel.SetActive (false);
		Rac_Comp_Panel.SetActive (false);
		Rac_Fail_Panel.SetActive (false);
		Loading_Panel.SetActive (false);
		if(PlayerPrefs.GetInt("BG_music")==1)
		{
			AudioListener.volume = 1;
			new_Game_Paly_Bg_Script.new_Game_Paly_Bg_Script_obj.Aduio_on ();
		}
		if(PlayerPrefs.GetInt("remove_ads")==0)
		{
			AdsManager.Instance.	hideNativeAd ();
			AdsManager.Instance.HideBanner ();
		}
	}
	public void FAil_Fun()
	{
		// Same pattern as pausing; the result methods differ only in which panel stays visible and
		// which third ads call is made.
		Time.timeScale = 0;
		Fail_Panel.SetActive (true);
		Pause_Panel.SetActive (false);
		Comp_Panel.SetActive (false);
		Rac_Comp_Panel.SetActive (false);
		Rac_Fail_Panel.SetActive (false);
		Loading_Panel.SetActive (false);
		if(PlayerPrefs.GetInt("BG_music")==1)
		{
			AudioListener.volume = 0;
			new_Game_Paly_Bg_Script.new_Game_Paly_Bg_Script_obj.Aduio_off ();

		}
		if(PlayerPrefs.GetInt("remove_ads")==0)
		{
			AdsManager.Instance.	showNativeAds ();
			AdsManager.Instance.	ShowBanner ();
			AdsManager.Instance.QuitFailHeyzappUnityApplovin();
		}
	
	}
	public void Rac_FAil_Fun()
	{
		Time.timeScale = 0;
		Rac_Fail_Panel.SetActive (true);
		Pause_Panel.SetActive (false);
		Fail_Panel.SetActive (false);
		Comp_Panel.SetActive (false);
		Rac_Comp_Panel.SetActive (false);
		Loading_Panel.SetActive (false);
		if(PlayerPrefs.GetInt("BG_music")==1)
		{
			AudioListener.volume = 0;
			new_Game_Paly_Bg_Script.new_Game_Paly_Bg_Script_obj.Aduio_off ();
		}
		if(PlayerPrefs.GetInt("remove_ads")==0)
		{
			AdsManager.Instance.QuitFailHeyzappUnityApplovin();
			AdsManager.Instance.	showNativeAds ();
			AdsManager.Instance.	ShowBanner ();
		}
	}
	public void Comp_fun()
	{
		Time.timeScale = 0;
		Comp_Panel.SetActive (true);
		Pause_Panel.SetActive (false);
		Fail_Panel.SetActive (false);
		Rac_Comp_Panel.SetActive (false);
		Rac_Fail_Panel.SetActive (false);
		Loading_Panel.SetActive (false);
		if(PlayerPrefs.GetInt("BG_music")==1)
		{
			AudioListener.volume = 0;
			new_Game_Paly_Bg_Script.new_Game_Paly_Bg_Script_obj.Aduio_off();
		}
		if(PlayerPrefs.GetInt("remove_ads")==0)
		{
			AdsManager.Instance.	ShowBanner ();
			AdsManager.Instance.	showNativeAds ();
			AdsManager.Instance.CompUnityApplovinAdmob();
		}
	}
	public void Racc_Comp_fun()
	{
		Time.timeScale = 0;
		Rac_Comp_Panel.SetActive (true);
		Pause_Panel.SetActive (false);
		Fail_Panel.SetActive (false);
		Comp_Panel.SetActive (false);
		Rac_Fail_Panel.SetActive (false);
		Loading_Panel.SetActive (false);

		if(PlayerPrefs.GetInt("BG_music")==1)
		{
			AudioListener.volume = 0;
			new_Game_Paly_Bg_Script.new_Game_Paly_Bg_Script_obj.Aduio_off();
		}
		if(PlayerPrefs.GetInt("remove_ads")==0)
		{
			AdsManager.Instance.	ShowBanner ();
			AdsManager.Instance.	showNativeAds ();
			AdsManager.Instance.QuitFailHeyzappUnityApplovin();
		}
	}
	public void Home_fun()
	{
		// The loading panel is turned on before the scene change so it covers the transition, and
		// it is left active here.
		Loading_Panel.SetActive (true);
		Application.LoadLevel ("RCC_Game_Main_menu");
		Pause_Panel.SetActive (false);
		Fail_Panel.SetActive (false);
		Comp_Panel.SetActive (false);
		Rac_Comp_Panel.SetActive (false);
		Rac_Fail_Panel.SetActive (false);
		if(PlayerPrefs.GetInt("BG_music")==1)
		{
			// Unlike Restart_Fun and Next_Fun, only the listener volume is restored; the
			// background script's Aduio_on is not called.
			AudioListener.volume = 1;
		}
		if (PlayerPrefs.GetInt ("remove_ads") == 0) {
			// Leaving for the main menu shows an interstitial instead of hiding the banner and
			// native ads.
			AdsManager.Instance.ShowInterstitial();
		}
	}
	public void Restart_Fun()
	{
		Loading_Panel.SetActive (true);
		Application.LoadLevel ("RCC Game_Level");
		Pause_Panel.SetActive (false);
		Fail_Panel.SetActive (false);
		Comp_Panel.SetActive (false);
		Rac_Comp_Panel.SetActive (false);
		Rac_Fail_Panel.SetActive (false);
		if(PlayerPrefs.GetInt("BG_music")==1)
		{
			AudioListener.volume = 1;
			new_Game_Paly_Bg_Script.new_Game_Paly_Bg_Script_obj.Aduio_on ();
		}
		if (PlayerPrefs.GetInt ("remove_ads") == 0) {
			AdsManager.Instance.hideNativeAd();
			AdsManager.Instance.HideBanner ();
		}
	}
	public void Next_Fun()
	{
		Loading_Panel.SetActive (true);
		// Unlike the other two navigation methods, this one makes no ads call.
		Application.LoadLevel ("RCC_Game_Level_selection");
		Pause_Panel.SetActive (false);
		Fail_Panel.SetActive (false);
		Comp_Panel.SetActive (false);
		Rac_Comp_Panel.SetActive (false);
		Rac_Fail_Panel.SetActive (false);
		if(PlayerPrefs.GetInt("BG_music")==1)
		{
			AudioListener.volume = 1;
			new_Game_Paly_Bg_Script.new_Game_Paly_Bg_Script_obj.Aduio_on ();
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
