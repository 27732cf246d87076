// Stand-in for the Unity engine (UnityEngine): Animator. There are no clips here: the scene (the
// host) gives each state its length and the animation events that it raises, with SetClip
// (stand-in only). Play starts a state; once its length has passed on the clock, its events are
// called, as Unity calls a clip's events.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		readonly Dictionary<string, (float length, UnityAction[] events)> clips = new Dictionary<string, (float, UnityAction[])>();
		float elapsed;

		/// <summary>The state playing now, or null once it has ended.</summary>
		public string playing { get; private set; }

		public void SetClip(string state, float length, params UnityAction[] events) { clips[state] = (length, events); }

		public void Play(string stateName)
		{
			if (!clips.ContainsKey(stateName))
			{
				Debug.LogWarning("Animator.Play: state could not be found: " + stateName);
				return;
			}
			playing = stateName;
			elapsed = 0f;
		}

		void Update()
		{
			if (playing == null) { return; }
			elapsed += Time.deltaTime;
			var clip = clips[playing];
			if (elapsed < clip.length - 0.0001f) { return; }
			playing = null;
			foreach (var e in clip.events) { e(); }
		}
	}
}
