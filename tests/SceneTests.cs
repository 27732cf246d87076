/*
 * Plays the Openning, StageSelect and StageEnding scenes with Player taps. It checks the text
 * view, the '[sound]' and '[open url]' lines in Output, PlayerPrefs, and the scene that follows
 * each one.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>The opening, the stage select and the ending, played in the host's scenes.</summary>
	public class SceneTests : GameTest
	{
		[Fact]
		public void OpeningShowsACaptionATapChangesBackgroundAt5_7_10AndLoadsStage01()
		{
			Load("Openning", 4.5f);
			Assert.Contains("[sound] hearth", Output.ToString());
			// There are thirteen captions with one tap each. The background index steps at
			// captions 5, 7 and 10 (caption 6 shows background 1), and the op sound appears from
			// caption 5 on, never before.
			for (int caption = 0; caption < 13; caption++)
			{
				var background = caption < 5 ? 0 : caption < 7 ? 1 : caption < 10 ? 2 : 3;
				Assert.Matches("\\[background " + background + "\\] / caption " + caption + " / \\(tap\\)", View);
				Assert.Equal(caption >= 5, Output.ToString().Contains("[sound] op"));
				Tap("ScreenTap");
				Wait(5f);
			}
			Assert.Equal("Stage01", Engine.SceneName);
			NoExceptions();
		}

		[Fact]
		public void SelectOpensStageOneAndEachClearedStagesNextAndLoadsTheTappedOne()
		{
			// With only stage 2 cleared, stage 1 and stage 3 must be tappable and stage 2 must
			// stay locked.
			PlayerPrefs.SetInt("ClearStage2", 1);
			Load("StageSelect");
			Assert.True(CanTap("Stage01"));
			Assert.False(CanTap("Stage02"));
			Assert.True(CanTap("Stage03"));
			Assert.DoesNotContain("(footprints)", View);

			Tap("Stage03");
			Wait(1f);
			Assert.Equal("Stage03", Engine.SceneName);

			// Setting this key by hand is what makes the footprints show on the next stage select.
			PlayerPrefs.SetString("全Stクリア", "クリア");
			Load("StageSelect");
			Assert.Contains("(footprints)", View);
			Tap("Home");
			Wait(1f);
			Assert.Equal("Title", Engine.SceneName);
			NoExceptions();
		}

		[Fact]
		public void EndingStoresTheAllClearPlaysTheEndingAndGoesToTitle()
		{
			Load("StageEnding", 5f);
			// The ending is expected to write the same key that the stage select test sets by
			// hand.
			Assert.True(PlayerPrefs.HasKey("全Stクリア"));
			Assert.Contains("[sound] ed", Output.ToString());
			Assert.Contains("tap to go on", View);

			Tap("Share");
			Assert.Contains("[open url] http://share.example/app", Output.ToString());
			Tap("ScreenTap");
			Wait(4f);
			Assert.Equal("Title", Engine.SceneName);
			NoExceptions();
		}
	}
}
