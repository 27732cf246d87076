// Stand-in for the nend ad SDK (NendUnityPlugin): interstitial, full board, interstitial video and
// rewarded video. It is an ad service and is not rebuilt: with no network, an ad "loads" at once
// when its API key and spot ID are there, prints what it would show, and raises the events that
// the SDK raises; with an ID missing, a load fails.
using System;
using System.Collections;
using UnityEngine;

namespace NendUnityPlugin.Common { }

namespace NendUnityPlugin.AD
{
	public enum NendAdInterstitialStatusCode { SUCCESS, INVALID_RESPONSE_TYPE, FAILED_AD_REQUEST, FAILED_AD_DOWNLOAD }
	public enum NendAdInterstitialClickType { CLOSE, DOWNLOAD, INFORMATION }
	public enum NendAdInterstitialShowResult { AD_SHOW_SUCCESS, AD_LOAD_INCOMPLETE, AD_REQUEST_INCOMPLETE, AD_DOWNLOAD_INCOMPLETE, AD_FREQUENCY_NOT_RECHABLE, AD_SHOW_ALREADY }

	public class NendAdInterstitialLoadEventArgs : EventArgs { public NendAdInterstitialStatusCode StatusCode { get; set; } }
	public class NendAdInterstitialClickEventArgs : EventArgs { public NendAdInterstitialClickType ClickType { get; set; } }
	public class NendAdInterstitialShowEventArgs : EventArgs { public NendAdInterstitialShowResult ShowResult { get; set; } }

	public class NendAdInterstitial_Custom : MonoBehaviour
	{
		public event EventHandler<NendAdInterstitialLoadEventArgs> AdLoaded;
		public event EventHandler<NendAdInterstitialShowEventArgs> AdShown;
		public event EventHandler<NendAdInterstitialClickEventArgs> AdClicked;

		string loadedspot;

		/// <summary>The result arrives in the next frame, as the SDK's callback does.</summary>
		public void Load(string apiKey, string spotId)
		{
			StartCoroutine(ILoad(apiKey, spotId));
		}

		IEnumerator ILoad(string apiKey, string spotId)
		{
			yield return null;
			var ok = !string.IsNullOrEmpty(apiKey) && !string.IsNullOrEmpty(spotId);
			loadedspot = ok ? spotId : null;
			if (AdLoaded != null) { AdLoaded(this, new NendAdInterstitialLoadEventArgs { StatusCode = ok ? NendAdInterstitialStatusCode.SUCCESS : NendAdInterstitialStatusCode.FAILED_AD_REQUEST }); }
		}

		public void Show(string spotId)
		{
			var result = NendAdInterstitialShowResult.AD_LOAD_INCOMPLETE;
			if (loadedspot != null && loadedspot == spotId)
			{
				Console.WriteLine("[ad] nend interstitial " + spotId);
				result = NendAdInterstitialShowResult.AD_SHOW_SUCCESS;
			}
			if (AdShown != null) { AdShown(this, new NendAdInterstitialShowEventArgs { ShowResult = result }); }
			if (result == NendAdInterstitialShowResult.AD_SHOW_SUCCESS && AdClicked != null)
			{
				// The stub raises the CLOSE click right after a successful show, whereas the real
				// plugin reports it only when the user closes the ad.
				AdClicked(this, new NendAdInterstitialClickEventArgs { ClickType = NendAdInterstitialClickType.CLOSE });
			}
		}
	}

	/// <summary>The IDs that every nend ad object checks before it loads.</summary>
	public abstract class NendAdBase
	{
		protected readonly string spotId, apiKey;
		protected bool loaded;

		protected NendAdBase(string spotId, string apiKey)
		{
			this.spotId = spotId;
			this.apiKey = apiKey;
		}

		protected void CheckIds()
		{
			if (string.IsNullOrEmpty(spotId) || string.IsNullOrEmpty(apiKey)) { throw new ArgumentException("nend: the API key or spot ID is missing"); }
		}
	}
}

namespace NendUnityPlugin.AD.FullBoard
{
	public class NendAdFullBoard : NendUnityPlugin.AD.NendAdBase
	{
		public enum FullBoardAdErrorType { FailedAdRequest, FailedDownloadImage, InvalidAdSpaces }

		public delegate void NendAdFullBoardLoaded(NendAdFullBoard instance);
		public delegate void NendAdFullBoardFailedToLoad(NendAdFullBoard instance, FullBoardAdErrorType type);

		public event NendAdFullBoardLoaded AdLoaded;
		public event NendAdFullBoardFailedToLoad AdFailedToLoad;
		public event NendAdFullBoardLoaded AdShown;
		public event NendAdFullBoardLoaded AdClicked;
		public event NendAdFullBoardLoaded AdDismissed;

		NendAdFullBoard(string spotId, string apiKey) : base(spotId, apiKey) { }

		public static NendAdFullBoard NewFullBoardAd(string spotId, string apiKey) { return new NendAdFullBoard(spotId, apiKey); }

		public void Load()
		{
			// AdFailedToLoad is never raised in this stub, and a missing ID throws instead; the
			// real plugin reports failed loads through that event.
			CheckIds();
			loaded = true;
			// The stub raises AdLoaded inside Load, whereas the real plugin calls back after a
			// network load.
			if (AdLoaded != null) { AdLoaded(this); }
		}

		public void Show()
		{
			if (!loaded) { return; }
			Console.WriteLine("[ad] nend full board " + spotId);
			if (AdShown != null) { AdShown(this); }
			// The stub dismisses the board as soon as it is shown, whereas the real plugin raises
			// AdDismissed when the user closes it.
			if (AdDismissed != null) { AdDismissed(this); }
		}

		public void Dispose() { loaded = false; }
	}
}

namespace NendUnityPlugin.AD.Video
{
	public class NendAdRewardedItem { }

	public abstract class NendAdVideo : NendUnityPlugin.AD.NendAdBase
	{
		public delegate void NendAdVideoHandler(NendAdVideo instance);
		public delegate void NendAdVideoFailedToLoad(NendAdVideo instance, int errorCode);

		public event NendAdVideoHandler AdLoaded;
		public event NendAdVideoFailedToLoad AdFailedToLoad;
		public event NendAdVideoHandler AdShown;
		public event NendAdVideoHandler AdClicked;
		public event NendAdVideoHandler AdClosed;

		bool released;

		protected NendAdVideo(string spotId, string apiKey) : base(spotId, apiKey) { }

		public void Load()
		{
			if (released) { throw new InvalidOperationException("nend: the video was released"); }
			// As with the full board, a missing ID throws here and AdFailedToLoad is never raised,
			// unlike the real plugin.
			CheckIds();
			loaded = true;
			if (AdLoaded != null) { AdLoaded(this); }
		}

		public bool IsLoaded() { return loaded && !released; }

		/// <summary>The video plays through at once: shown, completed, then closed.</summary>
		public void Show()
		{
			if (!IsLoaded()) { return; }
			loaded = false;
			Console.WriteLine("[ad] nend video " + spotId);
			if (AdShown != null) { AdShown(this); }
			Played();
			if (AdClosed != null) { AdClosed(this); }
		}

		protected virtual void Played() { }

		public void Release() { released = true; }
	}

	public class NendAdInterstitialVideo : NendAdVideo
	{
		NendAdInterstitialVideo(string spotId, string apiKey) : base(spotId, apiKey) { }

		public static NendAdInterstitialVideo NewVideoAd(string spotId, string apiKey) { return new NendAdInterstitialVideo(spotId, apiKey); }

		/// <summary>The full board only stands in when a video fails to load, which it doesn't here.</summary>
		public void AddFallbackFullboard(string spotId, string apiKey) { }
	}

	public class NendAdRewardedVideo : NendAdVideo
	{
		public delegate void NendAdVideoRewarded(NendAdVideo instance, NendAdRewardedItem item);

		public event NendAdVideoHandler AdCompleted;
		public event NendAdVideoRewarded Rewarded;

		NendAdRewardedVideo(string spotId, string apiKey) : base(spotId, apiKey) { }

		public static NendAdRewardedVideo NewVideoAd(string spotId, string apiKey) { return new NendAdRewardedVideo(spotId, apiKey); }

		protected override void Played()
		{
			if (AdCompleted != null) { AdCompleted(this); }
			if (Rewarded != null) { Rewarded(this, new NendAdRewardedItem()); }
		}
	}
}
