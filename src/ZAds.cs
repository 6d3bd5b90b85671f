using UnityEngine;
using UnityEngine.Advertisements;

public enum InterstitialAds { None, Admob, Unity }

public enum BannerAds { None, Admob }

/// <summary>
/// The game's ad manager: starts the ad networks once a run and shows the ads that panels ask for.
/// </summary>
public class ZAds : Singleton<ZAds> {

	public void Create() {
		// The flag is static, so a main menu loaded again starts nothing twice.
		if (GameConstants.splashAdShown)
			return;
		GameConstants.splashAdShown = true;

		AdNetwork.loadAdNetwork ();
		Advertisement.Initialize (AdNetwork.UnityAD_App_id);
		AdmobInterstitial.instance.Cache ();
	}

	public void ShowInterstitailAd(InterstitialAds ad) {
		switch (ad) {
		case InterstitialAds.Admob:
			AdNetwork.showAdMobInterstitial ();
			break;
		case InterstitialAds.Unity:
			if (Advertisement.IsReady ())
				Advertisement.Show ();
			break;
		}
	}

	public void ShowBannerAd(BannerAds ad) {
		if (ad == BannerAds.Admob)
			AdNetwork.showAdMob ();
	}

	public void ShowBanner(bool show) {
		if (show)
			AdNetwork.showAdMob ();
		else
			AdNetwork.hideAdmob ();
	}
}
