// Stand-in for the Google Mobile Ads (AdMob) plugin's API that src lacks (the plugin files already in
// src/GoogleMobileAds stay as they are): an interstitial loads at once; Show raises AdOpened, AdClosing and
// AdClosed, with AdLeftApplication after AdOpened when the host says the player taps it (EngineHost.AdTapped).
// No load fails.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		AdRequest() { }

		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize { }

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			if (AdLoaded != null) AdLoaded(this, EventArgs.Empty);
		}

		public bool IsLoaded() { return loaded; }

		// The ad is seen (and tapped, if the host says so) and closed at once; a new one must be loaded before
		// the next Show.
		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			UnityEngine.EngineHost.Print("interstitial ad shown: " + adUnitId);
			if (AdOpened != null) AdOpened(this, EventArgs.Empty);
			if (UnityEngine.EngineHost.AdTapped && AdLeftApplication != null) AdLeftApplication(this, EventArgs.Empty);
			if (AdClosing != null) AdClosing(this, EventArgs.Empty);
			if (AdClosed != null) AdClosed(this, EventArgs.Empty);
		}
	}
}
