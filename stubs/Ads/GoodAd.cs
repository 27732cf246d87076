// Stand-in for the GoodAd video plug-in. It is an ad service and is not rebuilt: it has no IDs
// in this project; a show prints what it would play and raises the start and end events.
using System;
using UnityEngine;

public class GoodAdPlugin : MonoBehaviour
{
	public event Action OnMoviePlay;
	public event Action OnMovieEnd;
	public event Action OnMovieFaild;

	bool ready;

	public void Init() { ready = true; }

	public void Show()
	{
		if (!ready)
		{
			if (OnMovieFaild != null) { OnMovieFaild(); }
			return;
		}
		Console.WriteLine("[ad] goodad video");
		if (OnMoviePlay != null) { OnMoviePlay(); }
		if (OnMovieEnd != null) { OnMovieEnd(); }
	}
}
