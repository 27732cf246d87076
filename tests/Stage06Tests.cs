/*
 * Plays Stage06 through to the stage select and checks the chest's two coded drawers. Press taps
 * one dial a given number of times. ToChest loads the stage and walks to the chest before each
 * drawer test.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>Stage06 in the host's scene: the chest's two coded drawers, the door nails, the kitchen fire, the lamp and the bank.</summary>
	public class Stage06Tests : GameTest
	{
		static void Press(string dial, int times)
		{
			for (int i = 0; i < times; i++) { Tap(dial); }
		}

		/// <summary>From the start to the chest's close-up in the room (Screen_08).</summary>
		static void ToChest()
		{
			Load("Stage06");
			Taps("btn_back btn_left btn_left House Chest");
		}

		[Fact]
		public void PlaysFromItsStartToTheStageSelect()
		{
			Load("Stage06");
			Taps("btn_back item_64_broom_repairing item_64_broom_repairing BroomUp btn_back btn_left btn_left House Chest TopDrawer");
			// The top drawer code is dial 1 four times, dial 2 three times and dial 3 once.
			Taps("Dial1 Dial1 Dial1 Dial1 Dial2 Dial2 Dial2 Dial3");
			Wait(2f);
			Taps("NailPuller btn_back btn_close btn_center btn_left btn_left Lamp btn_back Door item_64_nailingout Boards");
			Wait(2f);
			Taps("FireHook btn_back btn_left btn_right btn_right House Hearth item_64_firehook Ashes Bank btn_back btn_close");
			Taps("btn_center btn_right Well item_64_bank WellWater btn_back btn_close btn_left House Chest MidDrawer");
			Taps("Btn1 Btn3 Btn3 Btn1 Btn3 Btn2");
			Wait(2f);
			Taps("Flint btn_back btn_close btn_center btn_left btn_left Door Kitchen item_64_broom_disassembly Furnace");
			Taps("item_64_flint Furnace btn_back item_64_light Furnace btn_back btn_close Floor item_64_light_fire FloorBoards Key");
			Taps("btn_back btn_close item_64_bank_ash item_64_bank_ash item_64_bank_key BankLock Gold btn_back");
			Taps("btn_left btn_right btn_right btn_right btn_right Path item_64_gold Give btn_back btn_back");
			Wait(2f);
			Assert.Equal(1, PlayerPrefs.GetInt("ClearStage6"));
			Assert.Equal("StageSelect", Engine.SceneName);
			NoExceptions();
		}

		[Fact]
		public void TopDrawerOpensOnlyWhenTheRightCodeIsHeldAFullSecondAfterAnyChangeOrBack()
		{
			ToChest();
			Taps("TopDrawer Dial1 Dial1 Dial1 Dial1 Dial2 Dial2 Dial2 Dial3");
			// 4 3 1 stood half a second; five presses turn the last dial round and back to 1.
			Press("Dial3", 5);
			Wait(0.3f);
			Assert.DoesNotContain("[sound] open", Output.ToString());

			// Neither turning the dial round nor closing and reopening opens the drawer at once;
			// the open sound comes only after the further wait.
			Taps("btn_close TopDrawer");
			Wait(0.3f);
			Assert.DoesNotContain("[sound] open", Output.ToString());
			Wait(0.3f);
			Assert.Contains("[sound] open", Output.ToString());
			Wait(1.5f);
			Assert.True(CanTap("NailPuller"));
			NoExceptions();
		}

		[Fact]
		public void MiddleDrawerTakesSixPressesInOrderAndStartsOverOnReopeningOrAfterAWrongRow()
		{
			ToChest();
			// Three presses and then a close: reopening drops them, so the next six start a fresh
			// row.
			Taps("MidDrawer Btn1 Btn3 Btn3 btn_close MidDrawer");
			// A wrong six-press row hides the buttons until the wait that follows.
			Taps("Btn1 Btn3 Btn3 Btn1 Btn3 Btn3");
			Assert.False(CanTap("Btn1"));
			Wait(0.7f);
			// The right order is 1, 3, 3, 1, 3, 2.
			Taps("Btn1 Btn3 Btn3 Btn1 Btn3 Btn2");
			Wait(1.5f);
			Assert.True(CanTap("Flint"));
			NoExceptions();
		}
	}
}
