/*
 * On enable, offers the video button only when the rewardedVideo placement is ready; otherwise it
 * shows an interstitial chosen through GameConstants.videoAdShown. The AdMob banner is shown in
 * every case. ShowRewardedAd plays the placement, and HandleShowResult raises
 * RewardedVideoCompleted only when the video finishes, after setting Time.timeScale back to 1.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class RewardedVideoScript : MonoBehaviour {

    public event Action RewardedVideoCompleted;

    public GameObject videoButton;

    void OnEnable()
    {
        videoButton.SetActive(false);
        if (Advertisement.IsReady("rewardedVideo"))
        {
            videoButton.SetActive(true);
        }
        else if (Advertisement.IsReady() && !GameConstants.videoAdShown)
        {
            Advertisement.Show();
            GameConstants.videoAdShown = true;
        }
        else { AdNetwork.showAdMobInterstitial(); GameConstants.videoAdShown = false; }

        AdNetwork.showAdMob();
    }

	void Update () 
	{
		
	}

	public void ShowRewardedAd()
	{
		ShowOptions options = new ShowOptions {resultCallback = HandleShowResult};
		Advertisement.Show("rewardedVideo", options);
	}

	private  void HandleShowResult (ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
                Time.timeScale = 1;
                // The event is null when nothing is subscribed. Skipped or failed shows raise no
                // event and leave timeScale unchanged.
                if (RewardedVideoCompleted != null)
                {
                    RewardedVideoCompleted();
                }
                StartAppWrapperiOS.hideBanner();
                break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			break;
		}
	}
}
