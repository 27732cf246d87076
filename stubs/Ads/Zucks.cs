// Stand-in for the Zucks ad SDK (Zucks.ZucksAdInterstitial). It is an ad service and is not
// rebuilt: with no network, an interstitial starts when its frame ID is there and prints what it
// would show; it reads the ID when it shows, so an ID that has gone missing makes the show fail.
using System;
using AdData;
using UnityEngine;

namespace Zucks
{
	public class ZucksAdInterstitial : MonoBehaviour
	{
		ZucksData.InsteData frame;

		public void Init(ZucksData.InsteData frame)
		{
			this.frame = frame;
			CheckId();
		}

		void CheckId()
		{
			if (frame == null || string.IsNullOrEmpty(frame.FrameID)) { throw new ArgumentException("zucks: the frame ID is missing"); }
		}

		public void Show()
		{
			CheckId();
			Console.WriteLine("[ad] zucks " + frame.FrameID);
		}
	}
}
