// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api), which serves admob, fluct and
// imobileadx here. It is an ad service and is not rebuilt: with no network, an interstitial
// "loads" at once when it has a unit ID, prints what it would show, and raises the SDK's events;
// with no unit ID the load fails, and a destroyed ad can't be shown.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom, Center }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
		public static readonly AdSize MediumRectangle = new AdSize();
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	/// <summary>Test devices only matter to the real service; the request carries nothing here.</summary>
	public class AdRequest
	{
		public class Builder
		{
			public Builder AddTestDevice(string deviceId) { return this; }

			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class InterstitialAd
	{
		readonly string unitId;
		bool loaded, destroyed;

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		public InterstitialAd(string adUnitId) { unitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			if (string.IsNullOrEmpty(unitId)) { throw new ArgumentException("GoogleMobileAds: no ad unit ID"); }
			loaded = true;
			if (OnAdLoaded != null) { OnAdLoaded(this, EventArgs.Empty); }
		}

		/// <summary>Shown and closed at once; the SDK then wants a new ad.</summary>
		public void Show()
		{
			if (destroyed) { throw new ObjectDisposedException("InterstitialAd", "GoogleMobileAds: the ad was destroyed"); }
			if (!loaded) { return; }
			loaded = false;
			Console.WriteLine("[ad] google interstitial " + unitId);
			if (OnAdOpening != null) { OnAdOpening(this, EventArgs.Empty); }
			if (OnAdClosed != null) { OnAdClosed(this, EventArgs.Empty); }
		}

		public void Destroy() { destroyed = true; }

		public override string ToString() { return "InterstitialAd " + unitId; }
	}
}
