// Stand-in for Audio Toolkit's AudioController and AudioObject. There is no sound here: each call
// prints what would be heard. The clips are art that is not in the project, so each lasts a
// second.
using System;

public class AudioObject
{
	public float clipLength = 1f;
}

public static class AudioController
{
	public static AudioObject Play(string audioID)
	{
		Console.WriteLine("[sound] " + audioID);
		return new AudioObject();
	}

	public static AudioObject PlayMusic(string audioID)
	{
		Console.WriteLine("[music] " + audioID);
		return new AudioObject();
	}

	public static void Stop(string audioID, float fadeOutLength)
	{
		Console.WriteLine("[stop] " + audioID);
	}
}
