/*
 * Shows an interstitial and the ZAds banner whenever the object is enabled, and hides the banner
 * when it is disabled. The interstitial choice alternates through GameConstants.videoAdShown, as
 * in the other screen scripts.
 */
using UnityEngine;

public class PauseAdOnEnable : MonoBehaviour {

    void OnEnable () {
        Debug.Log("Show Ad on enable");
        if (UnityEngine.Advertisements.Advertisement.IsReady() && !GameConstants.videoAdShown)
        {
            UnityEngine.Advertisements.Advertisement.Show();
            GameConstants.videoAdShown = true;
        }
        else { AdNetwork.showAdMobInterstitial(); GameConstants.videoAdShown = false; }
        Singleton<ZAds>.Instance.ShowBanner(true);
    }
    void OnDisable()
    {
        Debug.Log("Hide Ad on disable");
        Singleton<ZAds>.Instance.ShowBanner(false);
    }
}
