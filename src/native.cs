/*
 * Shows native and banner ads while this object is enabled and hides them on disable; a missing
 * remove_ads key reads as 0, so ads show.
 */
using UnityEngine;

public class native : MonoBehaviour {

	void OnEnable () {
		print("NativeLoad");

		if(PlayerPrefs.GetInt("remove_ads") == 0)
		{
			AdsManager.Instance.showNativeAds();
			AdsManager.Instance.ShowBanner();
		}
	}
	void OnDisable () {
		print("NativeLoad hide");

		if(PlayerPrefs.GetInt("remove_ads") == 0)
		{
			AdsManager.Instance.hideNativeAd();
			AdsManager.Instance.HideBanner();
		}
	
	}
}
