// Stand-in for the i-mobile ad SDK (IMobileSdkAdsUnityPlugin, Imobile.ImobileAdFullScreen). It is an
// ad service and is not rebuilt: with no network, a full-screen ad starts when its publisher,
// media and spot IDs are there, and prints what it would show; it reads the IDs when it shows, so
// an ID that has gone missing since makes the show fail.
using System;
using AdData;
using UnityEngine;

public class IMobileSdkAdsUnityPlugin
{
	public enum AdValignPosition { TOP, MIDDLE, BOTTOM }
	public enum AdType { BANNER, MEDIUM_RECTANGLE }
}

namespace Imobile
{
	public class ImobileAdFullScreen : MonoBehaviour
	{
		ImobileData data;
		ImobileData.InsteData spot;

		public void Init(ImobileData data, ImobileData.InsteData spot)
		{
			this.data = data;
			this.spot = spot;
			CheckIds();
		}

		void CheckIds()
		{
			if (data == null || spot == null || string.IsNullOrEmpty(data.PublisherID) || string.IsNullOrEmpty(data.MediaID) || string.IsNullOrEmpty(spot.SpotID))
			{
				throw new ArgumentException("imobile: the publisher, media or spot ID is missing");
			}
		}

		public void Show()
		{
			CheckIds();
			Console.WriteLine("[ad] imobile " + spot.SpotID + (spot.IsTestMode ? " (test)" : string.Empty));
		}
	}
}
