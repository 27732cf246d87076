/*
 * Plays Stage05 to the stage select and checks its chest dials. The drawer opens only after the
 * right setting has stood for a full second, and any change or a close restarts that wait.
 */
using Example;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class Stage05Tests : GameTest
	{
		[Fact]
		public void PlaysFromTheStartToStageSelect()
		{
			Load("Stage05");
			Tap("btn_back", "btn_left", "btn_left", "btn_left", "btn_left", "Door", "BroomUp", "btn_back", "btn_close");
			Tap("item_64_broom_broken", "item_64_broom_broken", "item_64_rope", "BroomBroken", "btn_back");
			Tap("House", "Hearth", "item_64_broom_repairing", "Ash");
			Wait(1);
			Tap("btn_back", "BookUp", "btn_back", "btn_close", "Chest", "Drawer");
			// The dials are pressed 3, 5 and 3 times.
			Tap("Dial1", "Dial1", "Dial1", "Dial2", "Dial2", "Dial2", "Dial2", "Dial2", "Dial3", "Dial3", "Dial3");
			Wait(3);
			Tap("Kimonos", "Kimonos", "Kimonos", "Kimonos", "btn_back", "btn_close");
			Tap("btn_center", "btn_right", "btn_right", "btn_right", "btn_right", "Path", "item_64_kimono", "Give", "btn_back", "btn_back");
			Wait(2);
			Assert.Equal(1, PlayerPrefs.GetInt("ClearStage5"));
			Assert.Equal("StageSelect", Engine.SceneName);
			NoExceptions();
		}

		[Fact]
		public void ChestCodeMustHoldAFullSecondAndAChangeOrBackRestartsTheWait()
		{
			Load("Stage05");
			var m = Object.FindObjectOfType<Manager05>();
			Tap("btn_back");
			m.OnScrTapMove(8);
			Tap("Chest", "Drawer", "Dial1", "Dial1", "Dial1", "Dial2", "Dial2", "Dial2", "Dial2", "Dial2", "Dial3", "Dial3", "Dial3");
			// The right code is already set, but closing and reopening restarts the wait, so
			// nothing has opened 0.4 s later.
			Tap("btn_close", "Drawer");
			Wait(0.4f);
			Assert.False(m.up_screen.allblocker.activeSelf);
			// Ten more presses of dial 3 count as a change, so the wait is timed from them: not
			// open 0.9 s later, open by 1.1 s.
			for (int i = 0; i < 10; i++) { Assert.True(Player.Tap("Dial3")); }
			Wait(0.9f);
			Assert.False(m.up_screen.allblocker.activeSelf);
			Wait(0.2f);
			Assert.True(m.up_screen.allblocker.activeSelf);
			Wait(2);
			Assert.Equal("Up_Scr08_Chest", m.up_screen.now_up);
			Assert.True(CanTap("Kimonos"));
		}
	}
}
