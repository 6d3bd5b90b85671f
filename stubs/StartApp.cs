// Plain stand-in for the StartApp SDK (StartApp): only the members that the game's scripts call.
using UnityEngine;

namespace StartApp
{
	public static class StartAppWrapper
	{
		internal static bool loaded;

		public static void showSplash() { Debug.Log("[StartApp] splash shown"); }

		public static void loadAd() { Host.NextFrame(() => loaded = true); }

		/// Shows the ad that loadAd loaded and answers true; with none loaded, false.
		public static bool onBackPressed(string gameObjectName)
		{
			if (!loaded)
				return false;
			loaded = false;
			Debug.Log("[StartApp] ad shown");
			return true;
		}
	}
}

// Outside the namespace: RewardedVideoScript calls it with no using StartApp.
public static class StartAppWrapperiOS
{
	public static void showAd() { Debug.Log("[StartApp] ad shown"); }
	public static void hideBanner() { Debug.Log("[StartApp] banner hidden"); }
}
