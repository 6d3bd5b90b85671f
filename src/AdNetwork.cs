/*
 * Holds the ad unit ids and store links as static strings, and gives static entry points that
 * forward to the banner and interstitial singletons. loadAdNetwork shows the StartApp splash and
 * then the AdMob banner. The show and hide calls go through AdmobBanner.instance and
 * AdmobInterstitial.instance, which create their component on first use.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using StartApp;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class AdNetwork : MonoBehaviour {

	public static string AD_MOB_ID = "YOUR_ADMOB_BANNER_ID";
	public static string AD_MOB_INTERSTITIAL_ID = "YOUR_ADMOB_INTERSTITIAL_ID";
	public static string AD_MOB_VIDEO_INTERSTITIAL_ID = "YOUR_ADMOB_VIDEO_INTERSTITIAL_ID";
	public static string HEYZAP_PUBLISHER_ID = "YOUR_HEYZAP_PUBLISHER_ID";
	public static string PACKAGE_NAME = "com.example.multistorey.bus.parking";
	public static string leadboltApiKey = "YOUR_LEADBOLT_API_KEY";
	public static string UnityAD_App_id = "YOUR_UNITY_ADS_GAME_ID";
	/// <summary>
	/// Built once when the class is initialized, from PACKAGE_NAME as it is at that moment, so
	/// assigning PACKAGE_NAME later does not change this link.
	/// </summary>
	public static string APP_STORE_URL = "https://play.google.com/store/apps/details?id=" + PACKAGE_NAME;
	public static string MORE_APPS_URL = "https://play.google.com/store/apps/developer?id=ZenlaVan";


	public static void loadAdNetwork() {
		StartAppWrapper.showSplash ();  
		showAdMob();

	}
		
	
	public static string rateUsLink() {
		return APP_STORE_URL;
	}
	
	
	// AdMob Banner

	public static void showAdMob() { 
		AdmobBanner.instance.show ();
	}

	public static void hideAdmob() { 
		AdmobBanner.instance.hide ();
	}

	public static void showAdMobInterstitial() { 
		AdmobInterstitial.instance.show ();
	}




}
