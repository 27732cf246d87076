// Stand-in for the maio video SDK. It is an ad service and is not rebuilt: with no network, Start
// succeeds when it has a media ID and fails when it has none; a started SDK can show a video,
// which plays through at once: the start, finish and close events are raised in turn.
using System;

public static class Maio
{
	public enum FailReason { None, AdStockOut, NetworkConnection, NetworkClient, NetworkServer, Sdk, DownloadCancelled, VideoPlayback }

	public static event Action OnInitialized;
	public static event Action<string> OnStartAd;
	public static event Action<string, int, bool, string> OnFinishedAd;
	public static event Action<string> OnClickedAd;
	public static event Action<string> OnClosedAd;
	public static event Action<string, FailReason> OnFailed;

	static bool started;

	public static void Start(string mediaId)
	{
		started = !string.IsNullOrEmpty(mediaId);
		if (started)
		{
			if (OnInitialized != null) { OnInitialized(); }
		}
		else if (OnFailed != null)
		{
			OnFailed(null, FailReason.Sdk);
		}
	}

	public static bool CanShow() { return started; }
	public static bool CanShow(string zoneId) { return started && !string.IsNullOrEmpty(zoneId); }

	public static void Show() { Show(null); }

	public static void Show(string zoneId)
	{
		if (!started)
		{
			if (OnFailed != null) { OnFailed(zoneId, FailReason.Sdk); }
			return;
		}
		Console.WriteLine("[ad] maio video" + (zoneId == null ? string.Empty : " " + zoneId));
		if (OnStartAd != null) { OnStartAd(zoneId); }
		if (OnFinishedAd != null) { OnFinishedAd(zoneId, 30, false, string.Empty); }
		if (OnClosedAd != null) { OnClosedAd(zoneId); }
	}
}
