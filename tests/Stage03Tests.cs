/*
 * Plays Stage03 and checks three of its pieces on their own: the shelf's five-button code, the
 * dragged door and the use-item-on-target check. Mana finds the stage's Manager03 so tests can
 * open a close-up or give an item without tapping their way there. Count returns how often a
 * string occurs in Output.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class Stage03Tests : GameTest
	{
		static Manager03 Mana { get { return Object.FindObjectOfType<Manager03>(); } }

		static int Count(string text, string part) { return text.Split(part).Length - 1; }

		[Fact]
		public void Stage03PlaysFromTheVillageToClearStage3AndTheStageSelect()
		{
			Load("Stage03");
			Tap("btn_back", "btn_left", "River", "Key", "btn_back", "btn_close", "btn_left", "btn_left", "Bird", "Basket", "btn_back",
				"btn_close", "btn_right", "btn_right", "River", "item_64_basket", "Key", "btn_back", "btn_close", "btn_left",
				"WaterMill", "item_64_key_watermill", "Lock");
			// A 120 drag to the right goes past the door's end (100 in the drag test below), which
			// opens it.
			Assert.True(Example.Player.Drag("Door", 120f, 0f));
			Wait(1f);
			// The shelf code is 4, 2, 1, 2, 4.
			Tap("Shelf", "InputBtn4", "InputBtn2", "InputBtn1", "InputBtn2", "InputBtn4");
			Wait(2f);
			Tap("Hoe", "btn_back", "btn_close", "btn_right", "River", "item_64_hoe", "Ice", "Nut", "btn_back", "btn_close",
				"btn_right", "Path", "item_64_nut", "Give", "btn_back", "btn_back");
			Wait(1f);
			Assert.Equal(1, PlayerPrefs.GetInt("ClearStage3"));
			Assert.Equal("StageSelect", Engine.SceneName);
			NoExceptions();
		}

		[Fact]
		public void ShelfCodeClearsAWrongFiveAndUnlocksAgainAndOpensOnceOnTheRightOne()
		{
			Load("Stage03");
			Tap("btn_back");
			Mana.UpscreenShow("Up_Scr02_WaterMill", "upscreen", true);
			Mana.OnWaterMillShelf();
			Tap("InputBtn1");
			Assert.True(CanTap("InputBtn2"));
			// Five presses of a wrong code hide the buttons at once; after the 1.5 s wait they are
			// back and cleared for a fresh try.
			Tap("InputBtn1", "InputBtn1", "InputBtn1", "InputBtn1");
			Assert.False(CanTap("InputBtn1"));
			Wait(1.5f);
			Tap("InputBtn4", "InputBtn2", "InputBtn1", "InputBtn2", "InputBtn4");
			Assert.False(CanTap("InputBtn1"));
			Wait(2f);
			Assert.Contains("up: Up_Scr02_WaterMill", View);
			Assert.True(CanTap("Hoe"));
			// The right code must play the open sound exactly once.
			Assert.Equal(1, Count(Output.ToString(), "[sound] open"));
			NoExceptions();
		}

		[Fact]
		public void DoorFollowsTheDragOnlyWithinItsLimitsAndOpensPastTheEnd()
		{
			Load("Stage03");
			Tap("btn_back");
			Mana.ItemGet("item_64_key_watermill", true, false);
			Mana.UpscreenShow("Up_Scr02_WaterMill", "upscreen", true);
			Assert.False(CanTap("Door"));
			Tap("Lock");
			var door = Engine.Objects.First(g => g.name == "Door").transform;

			// The door follows only the x part of the drag: 60 right and 40 up gives x 60 and y 0,
			// which is not far enough to open it.
			Assert.True(Example.Player.Drag("Door", 60f, 40f));
			Assert.Equal(60f, door.localPosition.x, 2);
			Assert.Equal(0f, door.localPosition.y, 2);
			Wait(1f);
			Assert.False(CanTap("Shelf"));

			// Another 60 would reach 120 but stops at 100, the end, which opens the door and takes
			// it away.
			Assert.True(Example.Player.Drag("Door", 60f, 0f));
			Assert.Equal(100f, door.localPosition.x, 2);
			Wait(1f);
			Assert.True(CanTap("Shelf"));
			Assert.False(CanTap("Door"));
			NoExceptions();
		}

		[Fact]
		public void UseXOnYReadsTheSelectedItemOnly()
		{
			Load("Stage03");
			Tap("btn_back", "btn_left", "River", "Key", "btn_back");
			// The basket is given but not selected, so it must not count as used on the Key.
			Mana.ItemGet("item_64_basket", false, false);
			Tap("Key");
			Assert.Contains("〈ステージ03セリフ 39〉", View);

			Tap("btn_back", "item_64_basket", "item_64_branch", "Key");
			Assert.Contains("items: item_64_branch*, item_64_basket", View);
			Assert.Contains("〈ステージ03セリフ 41〉", View);

			Tap("btn_back", "item_64_basket", "Key");
			Assert.Contains("up: item_64_key_watermill", View);
			// Tapping the key item twice keeps its close-up up.
			Tap("btn_back", "item_64_key_watermill", "item_64_key_watermill");
			Assert.Contains("up: item_64_key_watermill", View);
			NoExceptions();
		}
	}
}
