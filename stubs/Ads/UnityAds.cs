// Stand-in for the game's UnityAds helper (UnityAdsUtility) over Unity's ad service. It is an ad
// service and is not rebuilt: the project holds no UnityAds IDs, so it is always ready here; a
// show prints what it would play, returns, and the video ends in the next frame with the finish
// event.
using System;
using UnityEngine;

public static class UnityAdsUtility
{
	public static event Action OnFailed;
	public static event Action OnSkipped;
	public static event Action OnFinished;

	public static bool IsReady() { return true; }

	public static bool UnityAdsShow() { return Play("video"); }

	public static bool UnityAdsShow_Rewarded() { return Play("rewardedVideo"); }

	static bool Play(string placement)
	{
		Console.WriteLine("[ad] unityads " + placement);
		new GameObject("UnityAdsVideo").AddComponent<Video>();
		return true;
	}

	public static void Release() { }

	/// <summary>The video on screen: it has played through by its first frame.</summary>
	sealed class Video : MonoBehaviour
	{
		void Start()
		{
			if (OnFinished != null) { OnFinished(); }
			Destroy(gameObject);
		}
	}
}
