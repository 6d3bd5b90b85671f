// Plain stand-in for the Unity Ads SDK (UnityEngine.Advertisements): only the members that the game's
// scripts call. It answers on the next frame, as the service does.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		const string defaultPlacement = "video";
		internal static bool initialized;
		internal static HashSet<string> shown = new HashSet<string>();
		/// What the player does with a shown ad: only a test sets Skipped.
		public static ShowResult playerResult = ShowResult.Finished;

		public static void Initialize(string gameId) { Host.NextFrame(() => initialized = true); }

		public static bool IsReady() { return IsReady(defaultPlacement); }
		public static bool IsReady(string placementId) { return initialized && !shown.Contains(placementId); }

		public static void Show() { Show(defaultPlacement, new ShowOptions()); }

		public static void Show(string placementId, ShowOptions showOptions)
		{
			ShowResult result = IsReady(placementId) ? playerResult : ShowResult.Failed;
			if (result != ShowResult.Failed)
			{
				Debug.Log("[Unity Ads] " + placementId + " shown");
				// Not ready once shown; the next ad is there on the next frame.
				shown.Add(placementId);
				Host.NextFrame(() => shown.Remove(placementId));
			}
			if (showOptions.resultCallback != null)
				Host.NextFrame(() => showOptions.resultCallback(result));
		}
	}
}
