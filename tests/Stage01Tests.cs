/*
 * Plays Stage01 from start to finish with one fixed tap sequence, then checks that ClearStage1 is
 * stored and the game is back on the stage select.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class Stage01Tests : GameTest
	{
		[Fact]
		public void Stage01PlaysFromTheFoxToClearStage1AndTheStageSelect()
		{
			Load("Stage01");
			Tap("btn_back", "btn_back", "btn_left", "NutA", "btn_back", "WoodStump", "NestShell", "NestHole", "NestHole", "NestHole",
				"NutB", "btn_back", "btn_close", "btn_close", "btn_right", "Shrine", "FrontSnow", "FrontSnow", "FrontSnow", "btn_back",
				"FrontFruit", "item_64_fruit_a", "FrontPlace2", "item_64_fruit_b", "FrontPlace3");
			// Tap waits only Player.Moment after each name, so the longer waits between groups let
			// timed changes on screen finish before the next tap.
			Wait(2f);
			Tap("btn_back", "ShrineDoor", "btn_back", "ShrineDoor", "item_64_fruit_a", "InPlace1", "item_64_fruit_b", "InPlace2",
				"item_64_fruit_c", "InPlace3", "btn_back");
			Wait(3f);
			Tap("FlyingLeaf", "btn_back", "btn_back", "btn_back");
			Wait(1f);
			Tap("btn_back");
			Wait(1f);
			Assert.Equal(1, PlayerPrefs.GetInt("ClearStage1"));
			Assert.Equal("StageSelect", Engine.SceneName);
			NoExceptions();
		}
	}
}
