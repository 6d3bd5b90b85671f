/*
 * Public parameterless methods that UI click events can call to show ads. GeneralIntersitial
 * alternates between a ready Unity Ads video and the AdMob interstitial, using the shared
 * GameConstants.videoAdShown flag.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdsCallingOnClick : MonoBehaviour {

    public void Chartboost() {
	
	}
	
	public void UnityAd() {
        if (Advertisement.IsReady()) {
            Advertisement.Show();
        }
	}
	
	public void admobIntersitial() {
		AdmobInterstitial.instance.show ();
    }


    public void GeneralIntersitial() {
        Debug.Log(" showing general intersitial ");
        if (Advertisement.IsReady() && !GameConstants.videoAdShown) {
            Advertisement.Show();
            GameConstants.videoAdShown = true;
        }
        else { AdNetwork.showAdMobInterstitial(); GameConstants.videoAdShown = false; }
    }
}
