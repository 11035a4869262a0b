// Stand-in for the mobile ad service's API (GoogleMobileAds.Api) that AdmobManager calls. No ad is
// fetched or shown: a load gives a blank ad at once and raises OnAdLoaded (a load never fails here);
// Show raises OnAdOpening and OnAdClosed, after which the ad is no longer loaded.
using System;

namespace GoogleMobileAds.Api
{
	public static class MobileAds
	{
		public static string AppId { get; private set; }

		public static void Initialize(string appId) { AppId = appId; }
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class CustomNativeEventArgs : EventArgs { }

	public class InterstitialAd
	{
		bool loaded;

		public InterstitialAd(string adUnitId) { }

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}
}
