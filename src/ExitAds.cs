/*
 * On enable, shows a StartApp ad and then either a ready Unity Ads video or the AdMob
 * interstitial. GameConstants.videoAdShown is flipped each time so that the two alternate.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using StartApp;
using UnityEngine.Advertisements;

public class ExitAds : MonoBehaviour {

	void Start () {
	
	}
    void OnEnable () {

        StartAppWrapperiOS.showAd();
        if (Advertisement.IsReady() && !GameConstants.videoAdShown)
        {
            Advertisement.Show();
            GameConstants.videoAdShown = true;
        }
        else { AdNetwork.showAdMobInterstitial(); GameConstants.videoAdShown = false; }
	}
}
