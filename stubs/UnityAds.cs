// Stand-in for the Unity Ads SDK (namespace UnityEngine.Advertisements), used by the game's CUnityAdsManager:
// it initialises at once, is then ready, and an ad shown is watched to the end at once.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool isInitialized { get; private set; }

		public static void Initialize(string appId) { isInitialized = true; }

		public static bool IsReady(string zoneId = null) { return isInitialized; }

		public static void Show(string zoneId = null, ShowOptions options = null)
		{
			ShowResult result = IsReady(zoneId) ? ShowResult.Finished : ShowResult.Failed;
			if (result == ShowResult.Finished) EngineHost.Print("unity ad shown" + (zoneId != null ? ": " + zoneId : ""));
			if (options != null && options.resultCallback != null) options.resultCallback(result);
		}
	}
}
