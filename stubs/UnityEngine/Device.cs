// Stand-in for the Unity engine (UnityEngine): Time, Random, Screen, Application and Debug.
// There is no device here: the screen and the system language are settings that a run may change,
// Application.OpenURL prints the address, and Debug prints to standard output.
using System;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Random
	{
		static System.Random rng = new System.Random();

		public static void InitState(int seed) { rng = new System.Random(seed); }
		/// <summary>The integer form never returns max.</summary>
		public static int Range(int min, int max) { return max > min ? min + rng.Next(max - min) : min; }
	}

	public static class Screen
	{
		public static int width = 1080;
		public static int height = 1920;
	}

	public enum SystemLanguage { English, Japanese }

	public static class Application
	{
		/// <summary>The device's language; Japanese unless a run sets it otherwise.</summary>
		public static SystemLanguage systemLanguage = SystemLanguage.Japanese;

		public static void OpenURL(string url) { Console.WriteLine("[open url] " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine("[log] " + message); }
		public static void LogWarning(object message) { Console.WriteLine("[warning] " + message); }
		public static void LogError(object message) { Console.WriteLine("[error] " + message); }
		public static void LogException(Exception exception) { Console.WriteLine("[exception] " + exception); }
	}
}
