// Plain stand-in for the Google Mobile Ads (AdMob) SDK (GoogleMobileAds.Api): only the members that the
// game's scripts call. A load ends on the next frame, and fails for an empty ad unit id; a shown
// interstitial or video opens on the next frame and is closed by the player on the one after.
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

		protected Ad(string kind) { this.kind = kind; }

		protected void Load(string adUnitId)
		{
			Host.NextFrame(() => Raise(string.IsNullOrEmpty(adUnitId) ? OnAdFailedToLoad : OnAdLoaded));
		}

		protected void Open()
		{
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

		public InterstitialAd(string adUnitId) : base("interstitial") { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) { Load(adUnitId); }
		public void Show() { Open(); }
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
