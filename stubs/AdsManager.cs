// Stand-in for the ad networks' manager (AdMob, native ads, Heyzap, AppLovin, Unity Ads): every call
// only logs what it would load or show and keeps it in Calls. No ad is shown and no reward given.
using System.Collections.Generic;
using UnityEngine;

namespace admob
{
	public enum nativePosEnums { LEFT_BOTTOM, LEFT_TOP, CENTER_BOTTOM, CENTER_TOP, RIGHT_BOTTOM, RIGHT_TOP, POS_XY, LEFT, RIGHT, MAX_AD_POS }
}

public class AdsManager
{
	static AdsManager instance;
	public static AdsManager Instance { get { return instance ?? (instance = new AdsManager ()); } }

	/// <summary>Each call made, as "method argument ...", in order.</summary>
	public readonly List<string> Calls = new List<string> ();

	void Log (string call)
	{
		Calls.Add (call);
		Debug.Log ("AdsManager: " + call);
	}

	public void initAdmob (string bannerId, string interstitialId, int bannerPos, bool smartBanner) { Log ("initAdmob " + bannerId + " " + interstitialId + " " + bannerPos + " " + smartBanner); }
	public void initNativeAds (string nativeId, int width, int height, int pos) { Log ("initNativeAds " + nativeId + " " + width + " " + height + " " + pos); }
	public void RequestRewardBasedVideo (string id) { Log ("RequestRewardBasedVideo " + id); }
	public void InitHeyzap (string id) { Log ("InitHeyzap " + id); }
	public void InitAppLovin (string sdkKey) { Log ("InitAppLovin " + sdkKey); }
	public void LoadAppLovin () { Log ("LoadAppLovin"); }
	public void LoadApLovinRewardedVideo () { Log ("LoadApLovinRewardedVideo"); }
	public void InitUnityadd (string id) { Log ("InitUnityadd " + id); }
	public void ShowRewardBasedVideo () { Log ("ShowRewardBasedVideo"); }
	public void ShowApLovinRewardedVideo () { Log ("ShowApLovinRewardedVideo"); }
	public void ShowUnityADS () { Log ("ShowUnityADS"); }
	public void heyzapShow () { Log ("heyzapShow"); }
	public void showTestSuite () { Log ("showTestSuite"); }
	public void ShowBanner () { Log ("ShowBanner"); }
	public void HideBanner () { Log ("HideBanner"); }
	public void showNativeAds () { Log ("showNativeAds"); }
	public void hideNativeAd () { Log ("hideNativeAd"); }
	public void ShowInterstitial () { Log ("ShowInterstitial"); }
	public void PauseUnityHeyzappApplovin () { Log ("PauseUnityHeyzappApplovin"); }
	public void QuitFailHeyzappUnityApplovin () { Log ("QuitFailHeyzappUnityApplovin"); }
	public void CompUnityApplovinAdmob () { Log ("CompUnityApplovinAdmob"); }
}
