/*
 * Exercises the menu music switch and menu music, the ad setup and ad panel, the bus shop and the
 * payment sample through the Fresh helpers. Ad traffic is read from AdsManager.Instance.Calls,
 * which Fresh clears. Other statics, such as Game_Paly_Bg_Script.Instance, Advertisement.ready and
 * PurchaseHandler.instance.Unpaid, are set or cleared by the tests themselves, because Fresh does
 * not reset them. The shop tests fill prefs and arrays through Shop before the first frame.
 */
using System.Collections.Generic;
using System.Linq;
using Facebook.Unity.Example;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>Menus, ads and the bus shop.</summary>
public class MenuTests : Fresh
{
	/// <summary>
	/// An audio source on an object tagged Menu_sound; the music tests read its volume and playing
	/// state.
	/// </summary>
	static AudioSource MenuSound ()
	{
		GameObject g = new GameObject ("Menu_sound");
		g.tag = "Menu_sound";
		return g.AddComponent<AudioSource> ();
	}

	/// <summary>
	/// On a first run the switch stores BG_music 1 and First Time 1, shows Sound_On and plays at
	/// full volume. Sound_Off toggles, so calling it a second time turns the music back on.
	/// </summary>
	[Fact]
	public void The_music_switch_starts_on_and_toggles ()
	{
		AudioSource sound = MenuSound ();
		Music_Menu_Script menu = Make<Music_Menu_Script> ();
		Begin (menu);
		Assert.Equal (1, PlayerPrefs.GetInt ("BG_music"));
		Assert.Equal (1, PlayerPrefs.GetInt ("First Time"));
		Assert.Equal (new[] { 1 }, Active (new[] { menu.Sound_Of, menu.Sound_On }));
		Assert.Equal (1, sound.volume);
		menu.Sound_Off ();
		Assert.Equal (0, PlayerPrefs.GetInt ("BG_music"));
		Assert.Equal (new[] { 0 }, Active (new[] { menu.Sound_Of, menu.Sound_On }));
		Assert.Equal (0, sound.volume);
		menu.Sound_Off ();
		Assert.Equal (1, PlayerPrefs.GetInt ("BG_music"));
		Assert.Equal (1, sound.volume);
	}

	[Fact]
	public void The_menu_music_plays_across_menus_once_and_ends_in_the_level ()
	{
		// The static outlives a test and Fresh does not reset it, so it is set to false here.
		Game_Paly_Bg_Script.Instance = false;
		AudioSource sound = MenuSound ();
		Game_Paly_Bg_Script music = sound.gameObject.AddComponent<Game_Paly_Bg_Script> ();
		Level.Play (0.02f);
		Assert.True (sound.isPlaying);
		Application.LoadLevel ("RCC_Bus_selection");
		Level.Play (0.02f);
		// The music object survives the change to bus selection.
		Assert.True (music);
		Game_Paly_Bg_Script copy = MenuSound ().gameObject.AddComponent<Game_Paly_Bg_Script> ();
		Level.Play (0.02f);
		// A second music object in the menu is gone after a frame, and the first one remains.
		Assert.False (copy);
		Assert.True (music);
		Application.LoadLevel ("RCC Game_Level");
		Level.Play (0.04f);
		Assert.False (music);
	}

	[Fact]
	public void The_first_ad_setup_starts_every_network_once_and_its_buttons_reach_the_ads ()
	{
		// Setting initializeOnce and a timeScale of 0 lets the test see the first setup start the
		// networks and put time back to 1.
		adInitialize.initializeOnce = true;
		Time.timeScale = 0;
		adInitialize ads = Make<adInitialize> ();
		ads.bannerPos = admob.nativePosEnums.CENTER_TOP;
		ads.nativePos = admob.nativePosEnums.MAX_AD_POS;
		Begin (ads);
		List<string> calls = AdsManager.Instance.Calls;
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (8, calls.Count);
		Assert.StartsWith ("initAdmob", calls [0]);
		Assert.Contains (" 3 ", calls [0]);
		Assert.EndsWith (" 9", calls [1]);
		// A second adInitialize adds no calls.
		Begin (Make<adInitialize> ());
		Assert.Equal (8, calls.Count);
		// Each button, called by reflection, must leave its listed manager call as the newest
		// entry. StartsWith allows arguments after the name.
		var buttons = new Dictionary<string, string> {
			{ "requestAdmobRewarded", "RequestRewardBasedVideo" }, { "showAdmobRewarded", "ShowRewardBasedVideo" },
			{ "showlargeNativeAd", "showNativeAds" }, { "showAdmobBanner", "ShowBanner" }, { "hideLargeNativeAd", "hideNativeAd" },
			{ "hideAdmobBanner", "HideBanner" }, { "showAdmobInterstitial", "ShowInterstitial" },
			{ "showApplovinAD", "ShowApLovinRewardedVideo" }, { "showUnityAD", "ShowUnityADS" }, { "showHeyzap", "heyzapShow" },
			{ "showTestSuite", "showTestSuite" }
		};
		foreach (var button in buttons) {
			typeof(adInitialize).GetMethod (button.Key).Invoke (ads, null);
			Assert.StartsWith (button.Value, calls.Last ());
		}
	}

	/// <summary>
	/// With remove_ads 0, switching the panel on shows the native ad and then the banner, and
	/// switching it off hides them in that order. With remove_ads 1 no call is made either way.
	/// </summary>
	[Theory]
	[InlineData (0, new[] { "showNativeAds", "ShowBanner", "hideNativeAd", "HideBanner" })]
	[InlineData (1, new string[0])]
	public void The_native_panel_shows_its_ads_while_enabled_unless_ads_are_removed (int removed, string[] calls)
	{
		Prefs ("remove_ads", removed);
		native panel = Make<native> ();
		Begin (panel);
		panel.gameObject.SetActive (false);
		Assert.Equal (calls, AdsManager.Instance.Calls);
	}

	/// <summary>
	/// Make leaves array fields unset, so Shop supplies six buses, six info panels and five price
	/// buttons, with price button i belonging to bus i + 1. The camera starts at z 20 so its slide
	/// can be measured.
	/// </summary>
	static Selectio_BUs Shop (params object[] prefs)
	{
		Prefs (prefs);
		Selectio_BUs shop = Make<Selectio_BUs> ();
		shop.Buses = Hidden (6);
		shop.Info_Panels = Hidden (6);
		shop.Bus_Prices_Button = Hidden (5);
		shop.My_cam.transform.position = new Vector3 (0, 2, 20);
		Begin (shop);
		return shop;
	}

	static GameObject[] Hidden (int count)
	{
		GameObject[] all = new GameObject[count];
		for (int i = 0; i < count; i++) {
			all [i] = new GameObject ("item" + i);
			all [i].SetActive (false);
		}
		return all;
	}

	[Fact]
	public void Browsing_shows_the_next_bus_its_price_and_panels_and_slides_the_camera ()
	{
		// busNumber counts from 1, while the Bus pref and the arrays count from 0. After Next,
		// busNumber is 2, Buses[1] is shown, the pref is 1 and price button 0 is shown. One frame
		// moves the camera from z 20 to 19.6.
		Selectio_BUs shop = Shop ("Bus", 0);
		Assert.Equal (1, shop.busNumber);
		shop.Next_Right ();
		Assert.Equal (2, shop.busNumber);
		Assert.True (shop.Buses [1].activeSelf);
		Assert.Equal (new[] { 0 }, Active (shop.Bus_Prices_Button));
		Assert.Equal (1, PlayerPrefs.GetInt ("Bus"));
		Level.Play (0.02f);
		Assert.Equal (19.6f, shop.My_cam.transform.position.z, 4);
		shop.Info_Panel_Fun ();
		Assert.Equal (new[] { 1 }, Active (shop.Info_Panels));
		shop.Buy_Now ();
		Assert.True (shop.Buy_Panel.activeSelf);
		shop.back_Buy ();
		Assert.False (shop.Buy_Panel.activeSelf);
		shop.NotVideo ();
		Assert.True (shop.notavailalble.activeSelf);
		// The not-available notice hides after 1 s, and Goto_Main changes the scene after a frame.
		Level.Play (1);
		Assert.False (shop.notavailalble.activeSelf);
		shop.Goto_Main ();
		Level.Play (0.02f);
		Assert.Equal ("RCC_Game_Main_menu", Application.loadedLevelName);
	}

	[Fact]
	public void Browsing_wraps_both_ways_and_a_bought_bus_shows_no_price ()
	{
		// Back from bus 1 wraps to 6, which is pref 5, and with Bus_5_Unlock set its price stays
		// hidden.
		Selectio_BUs shop = Shop ("Bus", 0, "Bus_5_Unlock", 1);
		shop.Back_Left ();
		Assert.Equal (6, shop.busNumber);
		Assert.True (shop.Buses [5].activeSelf);
		Assert.Equal (5, PlayerPrefs.GetInt ("Bus"));
		Level.Play (0.1f);
		Assert.Empty (Active (shop.Bus_Prices_Button));
		// Once it is locked again, Back and then Next return to it and show price button 4. Next
		// from 6 wraps to 1, which is bus 0 and has no price.
		PlayerPrefs.SetInt ("Bus_5_Unlock", 0);
		shop.Back_Left ();
		shop.Next_Right ();
		Assert.Equal (new[] { 4 }, Active (shop.Bus_Prices_Button));
		shop.Next_Right ();
		Assert.Equal (1, shop.busNumber);
		Assert.True (shop.Buses [0].activeSelf);
		Assert.Empty (Active (shop.Bus_Prices_Button));
		Assert.Equal (0, PlayerPrefs.GetInt ("Bus"));
	}

	[Fact]
	public void Buying_a_bus_takes_its_price_unlocks_it_and_goes_to_level_selection ()
	{
		// Here bus 2 costs 10000: 12000 leaves 2000, which the cash text shows, and the bus is
		// unlocked before level selection loads.
		Selectio_BUs shop = Shop ("Bus", 2, "Cash", 12000);
		shop.Select_And_Load_Level ();
		Level.Play (0.02f);
		Assert.Equal (2000, PlayerPrefs.GetInt ("Cash"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Bus_2_Unlock"));
		Assert.Equal ("2000", shop.Cash_.text);
		Assert.Equal ("RCC_Game_Level_selection", Application.loadedLevelName);
	}

	[Fact]
	public void Too_little_cash_leaves_cash_and_scene_and_bus_0_is_free ()
	{
		// 100 is too little for bus 3, so a notice shows and the cash, the lock and the scene stay
		// unchanged. loadedLevelName keeps its empty start value.
		Selectio_BUs shop = Shop ("Bus", 3, "Cash", 100);
		shop.Select_And_Load_Level ();
		Level.Play (0.02f);
		Assert.True (shop.Not_Eng_Cash.activeSelf);
		Assert.Equal (100, PlayerPrefs.GetInt ("Cash"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Bus_3_Unlock"));
		Assert.Equal ("", Application.loadedLevelName);
		shop.Cash_Panel ();
		Assert.False (shop.Not_Eng_Cash.activeSelf);
		// Bus 0 loads level selection without taking any cash.
		PlayerPrefs.SetInt ("Bus", 0);
		shop.Select_And_Load_Level ();
		Level.Play (0.02f);
		Assert.Equal (100, PlayerPrefs.GetInt ("Cash"));
		Assert.Equal ("RCC_Game_Level_selection", Application.loadedLevelName);
	}

	[Theory]
	[InlineData (true, ShowResult.Finished, 5000)]
	[InlineData (true, ShowResult.Skipped, 0)]
	[InlineData (false, ShowResult.Finished, 0)]
	public void A_rewarded_video_pays_5000_only_when_watched_to_the_end (bool ready, ShowResult result, int cash)
	{
		// ready and result set the Unity video's outcome, and 5000 is paid only when the video is
		// ready and finished. When it is not ready, the shop is expected to call the AdMob
		// rewarded video instead.
		Advertisement.ready = ready;
		Advertisement.result = result;
		Shop ().Rewarded_Vedio ();
		// ready is static and Fresh does not clear it, so it is put back here.
		Advertisement.ready = false;
		Assert.Equal (cash, PlayerPrefs.GetInt ("Cash"));
		Assert.Equal (!ready, AdsManager.Instance.Calls.Contains ("ShowRewardBasedVideo"));
	}

	[Fact]
	public void The_cash_packs_ask_the_store_for_their_product_and_stay_unpaid ()
	{
		// Unpaid is cleared because it outlives a test. Each pack sends its product id to the
		// store and none is paid, so the cash stays at 10.
		PurchaseHandler.instance.Unpaid.Clear ();
		Selectio_BUs shop = Shop ("Cash", 10);
		shop.Cash_Free ();
		shop.Cahs_99 ();
		shop.Cahs_1_99 ();
		shop.Cahs_299 ();
		Level.Play (0.02f);
		Assert.Equal (new[] { "cash", "cash_99", "cash_199", "cash_299" }, PurchaseHandler.instance.Unpaid);
		Assert.Equal (10, PlayerPrefs.GetInt ("Cash"));
	}

	[Fact]
	public void The_pay_sample_sends_the_typed_product_and_gets_the_unpaid_answer ()
	{
		Pay pay = Make<Pay> ();
		// typed fills the text field, and clicked makes the Call Pay button true once during the
		// first frame. typed is cleared afterwards. The raw result carries the product and a
		// quantity of 1, and the error reads not paid.
		GUILayout.typed = "coins";
		GUILayout.clicked = "Call Pay";
		Begin (pay);
		GUILayout.typed = null;
		Assert.Equal ("product=coins action=purchaseitem quantity=1", pay.LastResult.RawResult);
		Assert.Equal ("not paid", pay.LastResult.Error);
	}
}
