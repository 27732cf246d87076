/*
 * Plays Stage04 and checks its well lock and its rod crafting. Begin loads the stage, taps past
 * the opening and gives the listed items through Manager04.ItemGet. It returns the manager so
 * tests can jump between screens and read up_screen and item_state directly.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class Stage04Tests : GameTest
	{
		static Manager04 Begin(params string[] items)
		{
			Load("Stage04");
			Tap("btn_back");
			var m = Object.FindObjectOfType<Manager04>();
			foreach (var item in items) { m.ItemGet(item, false, false); }
			return m;
		}

		[Fact]
		public void PlaysFromTheStartToStageSelect()
		{
			Begin();
			Tap("btn_left", "btn_left", "btn_left", "Persimmon", "btn_back", "btn_right", "btn_right", "btn_right");
			Tap("Ginkgo", "btn_back", "item_64_persimmon", "Crow");
			Wait(6);
			Tap("btn_back", "btn_left", "btn_left", "Tree", "btn_back", "item_64_persimmon_seed", "Squirrel");
			Wait(1);
			Tap("btn_back", "Handle", "btn_back", "btn_close", "btn_left", "WellPath", "Well", "item_64_handle", "WellDoor");
			Wait(2);
			Tap("Well", "Box", "InputBtn03", "InputBtn01", "InputBtn02", "InputBtn04");
			Wait(2);
			Tap("Rope", "btn_back", "btn_close", "item_64_rope", "item_64_rope", "RopeUp", "btn_back");
			Tap("item_64_branch", "item_64_branch", "item_64_line", "BranchUp", "btn_back");
			Tap("item_64_hook", "item_64_hook", "item_64_rod1", "HookUp", "btn_back");
			Tap("btn_center", "btn_right", "btn_right", "River", "item_64_rod", "Water");
			// The fish appears only after some time, so the loop polls up to 100 times at 0.1 s,
			// ten seconds in all, before tapping it.
			for (int i = 0; i < 100 && !CanTap("Fish"); i++) { Wait(0.1f); }
			Tap("Fish", "btn_back", "btn_close", "btn_right", "Path", "item_64_fish1", "Give", "btn_back", "btn_back");
			Wait(2);
			Assert.Equal(1, PlayerPrefs.GetInt("ClearStage4"));
			Assert.Equal("StageSelect", Engine.SceneName);
			NoExceptions();
		}

		[Fact]
		public void WellLockOpensOnTheFourPressCodeStartingAfreshOnEachOpeningAndAfterAMiss()
		{
			var m = Begin("item_64_handle");
			// Jumps straight to screen 4, where the well is.
			m.OnScrTapMove(4);
			Tap("Well", "item_64_handle", "WellDoor");
			Wait(2);
			// Closing the box after 3, 1 drops those presses, so the code must be entered again
			// from the start.
			Tap("Well", "Box", "InputBtn03", "InputBtn01", "btn_close", "Box");
			// A wrong four-press row hides the buttons until the wait that follows.
			Tap("InputBtn01", "InputBtn02", "InputBtn03", "InputBtn04");
			Assert.False(CanTap("InputBtn01"));
			Wait(1);
			// The right code is 3, 1, 2, 4.
			Tap("InputBtn03", "InputBtn01", "InputBtn02", "InputBtn04");
			Wait(2);
			Assert.Equal("Up_Scr04_Well", m.up_screen.now_up);
			Tap("Rope");
			Assert.Contains("item_64_rope", m.item.item_state);
		}

		[Fact]
		public void RodIsMadeFromBranchLineAndHookInEitherOrder()
		{
			// Route one makes rod1 from the branch and line, then adds the hook. Route two makes
			// rod2 from the line and hook, then adds the branch. Begin reloads the stage before
			// route two, and both routes must leave only item_64_rod.
			var m = Begin("item_64_line", "item_64_hook");
			Tap("item_64_branch", "item_64_branch", "item_64_line", "BranchUp", "btn_back");
			Tap("item_64_hook", "item_64_hook", "item_64_rod1", "HookUp");
			Assert.Equal(new[] { "item_64_rod" }, m.item.item_state);

			m = Begin("item_64_line", "item_64_hook");
			Tap("item_64_line", "item_64_line", "item_64_hook", "LineUp", "btn_back");
			Tap("item_64_rod2", "item_64_rod2", "item_64_branch", "Rod2Up");
			Assert.Equal(new[] { "item_64_rod" }, m.item.item_state);
			NoExceptions();
		}
	}
}
