// Plain stand-in for the Google Mobile Ads (AdMob) SDK (GoogleMobileAds.Api): only the members that the
// game's scripts call. A load ends on the next frame, and fails for an empty ad unit id; a shown
// interstitial or video opens on the next frame and is closed by the player on the one after. A show
// uses the loaded ad up, and an ad that is not loaded shows nothing; an interstitial is used once.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";

		public class Builder
		{
			public Builder AddTestDevice(string deviceId) { return this; }
			public Builder AddKeyword(string keyword) { return this; }
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public enum AdSize { SmartBanner }
	public enum AdPosition { Bottom }

	/// What the three kinds of ad share: their events, a load and a show.
	public abstract class Ad
	{
		public event EventHandler<EventArgs> OnAdLoaded, OnAdFailedToLoad, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
		readonly string kind;
		bool loaded;

		protected Ad(string kind) { this.kind = kind; }

		protected void Load(string adUnitId)
		{
			Host.NextFrame(() =>
			{
				loaded = !string.IsNullOrEmpty(adUnitId);
				Raise(loaded ? OnAdLoaded : OnAdFailedToLoad);
			});
		}

		protected void Open()
		{
			if (!loaded)
			{
				Debug.Log("[AdMob] " + kind + " not loaded");
				return;
			}
			loaded = false;
			Host.NextFrame(() =>
			{
				Debug.Log("[AdMob] " + kind + " opened");
				Raise(OnAdOpening);
				Host.NextFrame(() =>
				{
					Debug.Log("[AdMob] " + kind + " closed");
					Raise(OnAdClosed);
				});
			});
		}

		void Raise(EventHandler<EventArgs> handler)
		{
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
	}

	public class BannerView : Ad
	{
		readonly string adUnitId;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base("banner") { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) { Load(adUnitId); }
		public void Show() { Debug.Log("[AdMob] banner shown"); }
		public void Hide() { Debug.Log("[AdMob] banner hidden"); }
	}

	public class InterstitialAd : Ad
	{
		readonly string adUnitId;
		bool used;

		public InterstitialAd(string adUnitId) : base("interstitial") { this.adUnitId = adUnitId; }

		// Once shown, this object loads no more ads.
		public void LoadAd(AdRequest request) { Load(used ? null : adUnitId); }
		public void Show() { used = true; Open(); }
	}

	public class RewardBasedVideoAd : Ad
	{
		internal static RewardBasedVideoAd instance;
		public static RewardBasedVideoAd Instance { get { return instance ?? (instance = new RewardBasedVideoAd()); } }

		RewardBasedVideoAd() : base("rewarded video") { }

		public void LoadAd(AdRequest request, string adUnitId) { Load(adUnitId); }
		public void Show() { Open(); }
	}
}
