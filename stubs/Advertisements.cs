// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service that can't be had here: no ad
// is fetched or drawn. Ads are ready once the service is initialized, each show writes a line, and
// a show with options reports Finished to its callback.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool isInitialized { get; internal set; }

		public static void Initialize(string gameId)
		{
			isInitialized = true;
			Host.Write("Unity Ads: initialized for game " + gameId);
		}

		public static bool IsReady() { return isInitialized; }
		public static bool IsReady(string placementId) { return isInitialized; }

		public static void Show() { Host.Write("Unity Ads: ad shown"); }

		public static void Show(string placementId, ShowOptions showOptions)
		{
			Host.Write("Unity Ads: " + placementId + " ad shown");
			if (showOptions != null && showOptions.resultCallback != null) showOptions.resultCallback(ShowResult.Finished);
		}
	}
}
