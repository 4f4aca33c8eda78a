/*
 * Initializes all ad networks through the AdsManager singleton once per run and exposes one-line
 * wrappers that show, hide or request ads. Awake resets the time scale, then only while the static
 * flag is still true does it pass the inspector-set ids and positions to AdsManager. Later
 * instances skip setup because the first clears the flag. Every other public method forwards a
 * single call to AdsManager.
 */
using UnityEngine;

public class adInitialize : MonoBehaviour {
	/// <summary>
	/// Static, so it is shared by all instances across scene loads; the first Awake clears it so
	/// setup runs only once.
	/// </summary>
	public static bool initializeOnce=true;
	
	[SerializeField] string BannerId;
	[SerializeField] string InterstitialId;
	[SerializeField] string unityid;
	[SerializeField] string heyzappid;
	[SerializeField] string admobRewardedVideo;
	public string nativeAdID;
	public admob.nativePosEnums bannerPos;
	public admob.nativePosEnums nativePos;
	public bool smartBanner;
	public int nativeWidth=280;
	public int nativeHeight=250;

	[SerializeField] private string AppLovin_sdk_Key="YOUR_APPLOVIN_SDK_KEY";
	
	void Awake(){
		// Restores normal game speed on every Awake, even when setup is skipped.
		Time.timeScale = 1f;
		if(initializeOnce){
			initializeOnce = false;
			// Positions go through getAdsPos to turn the enum into the integer index AdsManager
			// takes.
			AdsManager.Instance.initAdmob(BannerId, InterstitialId, getAdsPos(bannerPos), smartBanner);
			AdsManager.Instance.initNativeAds(nativeAdID, nativeWidth, nativeHeight, getAdsPos(nativePos));
			AdsManager.Instance.RequestRewardBasedVideo(admobRewardedVideo);
			AdsManager.Instance.InitHeyzap(heyzappid);
			AdsManager.Instance.InitAppLovin(AppLovin_sdk_Key);
			AdsManager.Instance.LoadAppLovin();
			AdsManager.Instance.LoadApLovinRewardedVideo();
			AdsManager.Instance.InitUnityadd(unityid);
		}
	
	}

	/// <summary>
	/// Loads another rewarded video with the same id, since Awake requests only one.
	/// </summary>
	public void requestAdmobRewarded()
	{
		AdsManager.Instance.RequestRewardBasedVideo(admobRewardedVideo);
	}
	public void showAdmobRewarded(){
		AdsManager.Instance.ShowRewardBasedVideo();
	}
	public void showlargeNativeAd(){
		AdsManager.Instance.showNativeAds();
	}
	public void showAdmobBanner(){
		AdsManager.Instance.ShowBanner();
	}
	public void hideLargeNativeAd(){
		AdsManager.Instance.hideNativeAd();
	}
	public void hideAdmobBanner(){
		AdsManager.Instance.HideBanner();
	}
	public void showAdmobInterstitial(){
		AdsManager.Instance.ShowInterstitial();
	}
	public void showApplovinAD(){
		AdsManager.Instance.ShowApLovinRewardedVideo();
	}
	public void showUnityAD(){
		AdsManager.Instance.ShowUnityADS();
	}
	public void showHeyzap(){
		AdsManager.Instance.heyzapShow();
	}
	public void showTestSuite(){
		AdsManager.Instance.showTestSuite();
	}
	public int getAdsPos(admob.nativePosEnums tempPos){
		switch(tempPos)
		{
			case admob.nativePosEnums.LEFT_BOTTOM: return 0;
			case admob.nativePosEnums.LEFT_TOP: return 1;
			case admob.nativePosEnums.CENTER_BOTTOM: return 2;
			case admob.nativePosEnums.CENTER_TOP: return 3;
			case admob.nativePosEnums.RIGHT_BOTTOM: return 4;
			case admob.nativePosEnums.RIGHT_TOP: return 5;
			case admob.nativePosEnums.POS_XY: return 6;
			case admob.nativePosEnums.LEFT: return 7;
			case admob.nativePosEnums.RIGHT: return 8;
			case admob.nativePosEnums.MAX_AD_POS: return 9;
			// Any unlisted value falls back to 2, the CENTER_BOTTOM index.
			default:return 2;
		}
	}

}
