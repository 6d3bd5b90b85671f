using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class SelectionAds : MonoBehaviour {

    // Use this for initialization
    void OnEnable () {
        // Same alternation. A Unity ad shown here sends the next screen to AdMob.
        if (Advertisement.IsReady() && !GameConstants.videoAdShown)
        {
            Advertisement.Show();
            GameConstants.videoAdShown = true;
        }
        else { AdNetwork.showAdMobInterstitial(); GameConstants.videoAdShown = false; }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
