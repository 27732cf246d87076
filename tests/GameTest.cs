using System;
using System.IO;
using Example;
using UnityEngine;
using Xunit;

// The engine stand-in is one player loop for the whole process, so tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	/// <summary>
	/// Each test starts a fresh run: no objects, empty PlayerPrefs in a file of the tests' own, a fixed
	/// random seed, and what the game prints kept in Output.
	/// </summary>
	public abstract class GameTest : IDisposable
	{
		readonly TextWriter console = Console.Out;
		protected readonly StringWriter Output = new StringWriter();

		protected GameTest()
		{
			Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", Path.Combine(Path.GetTempPath(), "game-tests-prefs.json"));
			PlayerPrefs.DeleteAll();
			Engine.Reset();
			Engine.Exceptions.Clear();
			UnityEngine.Random.InitState(1);
			Application.systemLanguage = SystemLanguage.Japanese;
			Console.SetOut(Output);
		}

		public void Dispose()
		{
			Console.SetOut(console);
		}

		protected static void Load(string scene, float wait = 1.5f)
		{
			Player.Load(scene);
			Player.Wait(wait);
		}

		/// <summary>Taps each in turn, as a player would, with a moment after each.</summary>
		protected static void Tap(params string[] names)
		{
			foreach (var name in names)
			{
				Assert.True(Player.Tap(name), "nothing to tap: " + name + "\n" + Player.View());
				Player.Wait(Player.Moment);
			}
		}

		/// <summary>Taps the space-separated names in turn.</summary>
		protected static void Taps(string names) { Tap(names.Split(' ')); }

		protected static void Wait(float seconds) { Player.Wait(seconds); }

		protected static string View { get { return Player.View(); } }

		protected static bool CanTap(string name) { return Player.Find(name) != null; }

		protected static void NoExceptions() { Assert.Empty(Engine.Exceptions); }
	}
}
