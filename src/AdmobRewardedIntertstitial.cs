/*
 * Wraps the shared rewarded video ad object as a Singleton subclass and keeps isAdAvailable as the
 * ready flag that other scripts poll. Init hooks the events once and makes the first request.
 * HandleAdLoaded sets the flag; show plays the video, clears the flag and asks for the next video;
 * Load requests only when nothing is waiting. A failed load leaves the flag false and starts no
 * retry, so only a later Load call asks again.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobRewardedIntertstitial : Singleton<AdmobRewardedIntertstitial> {

    RewardBasedVideoAd _RewardBasedVideoAd;
    public bool isAdAvailable=false;


    void Awake()
    {
        base.Awake();
        Debug.Log("[AdmobRewardedIntertstitial] Awake Called of: " + gameObject.name);
    }

	// Update is called once per frame
	void Update () {
	
	}

    protected override void Init()
    {
        Debug.Log("[AdmobRewardedIntertstitial] Init Called of: " + gameObject.name);
        // RewardBasedVideoAd.Instance is one object for the whole app, so its events reach these
        // handlers for every request made through it.
        _RewardBasedVideoAd = RewardBasedVideoAd.Instance;
        // Registered once, as the object lives on: a registration per request would pile up.
        _RewardBasedVideoAd.OnAdLoaded += HandleAdLoaded;
        _RewardBasedVideoAd.OnAdFailedToLoad += HandleAdFailedToLoad;
        _RewardBasedVideoAd.OnAdOpening += HandleAdOpened;
        _RewardBasedVideoAd.OnAdClosed += HandleAdClosed;
        _RewardBasedVideoAd.OnAdLeavingApplication += HandleAdLeftApplication;

        requestVideoInterstitial();

    }

    void requestVideoInterstitial()
    {
        AdRequest request = new AdRequest.Builder().AddTestDevice(AdRequest.TestDeviceSimulator)       // Simulator.
                                                    .AddKeyword("unity").Build();

        // Unlike the banner and the interstitial, this ad passes the ad unit id with each request
        // instead of to a constructor.
        _RewardBasedVideoAd.LoadAd(request, AdNetwork.AD_MOB_VIDEO_INTERSTITIAL_ID);
    }

    #region Interstitial callback handlers

    public void HandleAdLoaded(object sender, System.EventArgs args)
    {
        Debug.Log("[AdmobRewardedIntertstitial]->HandleAdLoaded event received.");
        // Other scripts read this public flag every frame, for example to enable a show button.
        isAdAvailable = true;
    }

    public void HandleAdFailedToLoad(object sender, System.EventArgs args)
    {
        Debug.Log("[AdmobRewardedIntertstitial]->HandleAdFailedToLoad event received.");
    }

    public void HandleAdOpened(object sender, System.EventArgs args)
    {
        Debug.Log("[AdmobRewardedIntertstitial]->HandleAdOpened event received.");
    }

    public void HandleAdClosing(object sender, System.EventArgs args)
    {
        print("[AdmobRewardedIntertstitial]->HandleAdClosing event received.");
    }

    public void HandleAdClosed(object sender, System.EventArgs args)
    {
        Debug.Log("[AdmobRewardedIntertstitial]->HandleAdClosed event received.");

    }

    public void HandleAdLeftApplication(object sender, System.EventArgs args)
    {
        Debug.Log("[AdmobRewardedIntertstitial]->HandleAdLeftApplication event received.");

    }

    #endregion

    public void show()
    {
        // Shows only a loaded video, which the show uses up, then requests the next one straight away.
        if (isAdAvailable)
        {
            _RewardBasedVideoAd.Show();
            isAdAvailable = false;
            requestVideoInterstitial();
        }
    }

    public void Load()
    {
        // Requests only while no loaded video is waiting.
        if(!isAdAvailable) requestVideoInterstitial();
    }
}
