/*
 * On each enable, passes the two serialized ad settings to the ZAds singleton, which shows the
 * chosen interstitial and banner.
 */
using UnityEngine;

public class EnableDisableAds : MonoBehaviour {
    
    [SerializeField]
    public InterstitialAds _InterstitialAds;
    

	[SerializeField]
	public BannerAds _BannerAds;
	// Use this for initialization
	void OnEnable () {
		Singleton<ZAds>.Instance.ShowInterstitailAd(_InterstitialAds);
		Singleton<ZAds>.Instance.ShowBannerAd(_BannerAds);
	}
}
