using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class AdsTests : Run
{
	[Fact]
	public void MainMenuStartsTheNetworksOncePerRun()
	{
		Program.Start();
		Assert.True(Advertisement.IsReady());
		Assert.Contains("[AdmobInterstitial]->HandleAdLoaded event received.", Output);
		Play("load MainMenu", "frame");
		Assert.Equal(1, Count(Output, "[StartApp] splash shown"));
		Assert.Equal(1, Count(Output, "[AdmobBanner]-> InstentiateBanner ()"));
		Assert.Equal(1, Count(Output, "[AdmobInterstitial]-> instantiateInterstitital ()"));
	}

	[Fact]
	public void BannerHiddenBeforeItsLoadEndsStaysHidden()
	{
		// The menu asks for the banner and GPAds hides it, both before the load ends.
		Program.Start();
		Assert.Equal("[AdMob] banner hidden", LastBanner(Output));
		Assert.Equal("[AdMob] banner shown", LastBanner(Play("enable Fail")));
	}

	[Fact]
	public void BannerShownBeforeItsLoadEndsAppearsOnLoad()
	{
		AdNetwork.showAdMob();
		Host.Frame();
		Assert.Equal("[AdMob] banner shown", LastBanner(Output));
	}

	[Fact]
	public void InterstitialShowsALoadedAdAndRequestsTheNext()
	{
		Program.Start();
		string shown = Play("click Buttons admobIntersitial", "frame", "frame");
		Assert.Equal(1, Count(shown, "[AdMob] interstitial opened"));
		Assert.Equal(1, Count(shown, "[AdMob] interstitial closed"));
		Assert.Contains("[AdMob] interstitial opened", Play("click Buttons admobIntersitial"));
	}

	[Fact]
	public void FailedInterstitialLoadShowsNothing()
	{
		string id = AdNetwork.AD_MOB_INTERSTITIAL_ID;
		AdNetwork.AD_MOB_INTERSTITIAL_ID = "";
		try
		{
			AdmobInterstitial.instance.Cache();
		}
		finally
		{
			AdNetwork.AD_MOB_INTERSTITIAL_ID = id;
		}
		Host.Frame();
		AdNetwork.showAdMobInterstitial();
		Host.Frame();
		Host.Frame();
		Assert.Contains("[AdmobInterstitial]->HandleAdFailedToLoad event received.", Output);
		Assert.DoesNotContain("[AdMob] interstitial opened", Output);
	}

	[Fact]
	public void AdScreensAlternateUnityAndAdmob()
	{
		Program.Start();
		string played = Play("enable StageSelection", "disable StageSelection", "enable StageSelection", "frame",
			"disable StageSelection", "enable StageSelection", "disable StageSelection", "load MainMenu", "enable StageSelection", "frame");
		string[] ads = played.Split(System.Environment.NewLine)
			.Where(l => l == "[Unity Ads] video shown" || l == "[AdMob] interstitial opened").ToArray();
		// GPAds on the reloaded menu clears the flag, so the last screen shows Unity again.
		Assert.Equal(new[] { "[Unity Ads] video shown", "[AdMob] interstitial opened", "[Unity Ads] video shown", "[Unity Ads] video shown" }, ads);
	}

	[Fact]
	public void FinishedRewardedVideoGrantsTheReward()
	{
		Program.Start();
		Time.timeScale = 0;
		Assert.Contains("VideoButton opened", Play("enable Rewarded"));
		string watched = Play("click Rewarded ShowRewardedAd");
		Assert.Contains("Reward granted", watched);
		Assert.Contains("[StartApp] banner hidden", watched);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void SkippedOrFailedRewardedVideoGrantsNothing()
	{
		Program.Start();
		Time.timeScale = 0;
		RewardedVideoScript video = Script<RewardedVideoScript>("Rewarded");
		Advertisement.playerResult = ShowResult.Skipped;
		video.ShowRewardedAd();
		// Not ready again before the next frame, so this one fails.
		video.ShowRewardedAd();
		Host.Frame();
		Assert.Contains("The ad was skipped before reaching the end.", Output);
		Assert.Contains("The ad failed to be shown.", Output);
		Assert.DoesNotContain("Reward granted", Output);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void AdmobRewardedButtonFollowsTheVideo()
	{
		// The button's first Update creates the video object, which requests a video.
		Program.Start();
		Assert.False(Script<Button>("RewardButton").interactable);
		Play("frame");
		Assert.True(Script<Button>("RewardButton").interactable);
		AdmobRewardedIntertstitial video = AdmobRewardedIntertstitial.Instance;
		video.show();
		// Pressed again before the next video has loaded: not available, so nothing is shown.
		Assert.False(video.isAdAvailable);
		video.show();
		Host.Frame();
		Assert.Contains("[AdMob] rewarded video opened", Output);
		Assert.DoesNotContain("[AdMob] rewarded video not loaded", Output);
	}

	[Fact]
	public void SecondRewardedVideoCopyDestroysItself()
	{
		Program.Start();
		AdmobRewardedIntertstitial copy = new GameObject("copy").AddComponent<AdmobRewardedIntertstitial>();
		Assert.True(copy == null);
		Assert.DoesNotContain("Init Called of: copy", Output);
	}

	[Fact]
	public void PanelShowsItsInterstitialAndBanner()
	{
		Program.Start();
		string shown = Play("enable AdsPanel");
		Assert.Contains("[AdMob] interstitial opened", shown);
		Assert.Equal("[AdMob] banner shown", LastBanner(shown));
	}

	[Fact]
	public void PauseBannerFollowsThePanel()
	{
		Program.Start();
		Assert.Equal("[AdMob] banner shown", LastBanner(Play("enable Pause")));
		Assert.Equal("[AdMob] banner hidden", LastBanner(Play("disable Pause")));
	}

	[Fact]
	public void UnityAdButtonShowsOnlyAReadyAd()
	{
		new GameObject("early").AddComponent<AdsCallingOnClick>().UnityAd();
		Assert.DoesNotContain("[Unity Ads]", Output);
		Program.Start();
		Assert.Contains("[Unity Ads] video shown", Play("click Buttons UnityAd"));
	}

	[Fact]
	public void BackKeyShowsTheStartAppAdThenQuits()
	{
		Program.Start();
		Assert.Contains("[StartApp] ad shown", Play("key Escape"));
		Assert.False(Host.quit);
		Play("key Escape");
		Assert.True(Host.quit);
	}
}
