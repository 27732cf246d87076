/*
 * Plays Stage07 to the ending and checks the shrine's four dish places. Held looks a name up in
 * the GameManager's item list, and Shown finds an active object by name. ToShrineWithOfferings
 * plays up to the shrine close-up with all four offering dishes in hand, and RightLayout is the
 * placing that solves the puzzle.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>Stage07 in the host's scene: the amulet, the shrine's four dishes, the wall and the flower.</summary>
	public class Stage07Tests : GameTest
	{
		/// <summary>
		/// Offering 2 goes on place 1, offering 3 on place 2, offering 1 on place 3 and offering 4
		/// on place 4.
		/// </summary>
		const string RightLayout = "item_64_dish_offering2 Place1 item_64_dish_offering3 Place2 item_64_dish_offering1 Place3 item_64_dish_offering4 Place4";

		static bool Held(string name) { return Object.FindObjectOfType<GameManager>().item.IndexOf(name) >= 0; }

		static bool Shown(string name) { return Engine.Objects.Any(g => g.name == name && g.activeSelf); }

		/// <summary>From the start to the shrine's close-up, with the four offerings held.</summary>
		static void ToShrineWithOfferings()
		{
			Load("Stage07");
			Taps("btn_back btn_back Step btn_back ShrinePath");
			// The amulet can be tapped only after a wait following ShrinePath.
			Assert.False(CanTap("Amulet"));
			Wait(2f);
			Taps("Amulet btn_back btn_back Floor item_64_step FloorSpot Shrine item_64_amulet Altar btn_back btn_back btn_close");
			Taps("btn_center btn_center btn_left Well item_64_dish1 Water btn_back btn_close btn_left Storehouse item_64_dish2 MisoLid Miso");
			Taps("btn_back item_64_dish3 Rice btn_back item_64_dish4 Salt btn_back btn_close btn_right btn_right Hill ShrinePath Shrine");
		}

		[Fact]
		public void PlaysFromItsStartToTheEnding()
		{
			ToShrineWithOfferings();
			Taps(RightLayout);
			Wait(1f);
			Taps("btn_back Knife btn_back btn_close btn_center btn_center btn_left btn_left btn_left btn_left Wall item_64_knife Rope Boards");
			Wait(1f);
			Taps("Flower btn_back btn_close btn_right btn_right btn_right btn_right Path item_64_flower Give btn_back btn_back btn_back");
			Wait(2f);
			Assert.Equal(1, PlayerPrefs.GetInt("ClearStage7"));
			// The last stage leads to StageEnding, not back to the stage select.
			Assert.Equal("StageEnding", Engine.SceneName);
			NoExceptions();
		}

		[Fact]
		public void DishesGoOnAndComeBackUntilTheLayoutIsRightThenStay()
		{
			ToShrineWithOfferings();
			// With a wrong layout, each placed dish leaves the items and a dish object shows on
			// its place.
			Taps("item_64_dish_offering1 Place1 item_64_dish_offering2 Place2 item_64_dish_offering3 Place3 item_64_dish_offering4 Place4");
			Assert.False(Held("item_64_dish_offering1"));
			Assert.True(Shown("Place1Dish3"));
			Wait(1f);
			Assert.False(CanTap("Knife"));

			// While the layout is wrong, tapping a place gives its dish back and hides it there.
			Taps("Place1 Place2 Place3 Place4");
			Assert.True(Held("item_64_dish_offering1"));
			Assert.True(Held("item_64_dish_offering4"));
			Assert.False(Shown("Place1Dish3"));

			Taps(RightLayout);
			Wait(1f);
			Assert.True(CanTap("Knife"));
			// Once solved, a place keeps its dish: tapping it gives nothing back.
			Taps("btn_back Place1");
			Assert.False(Held("item_64_dish_offering2"));
			Assert.True(Shown("Place1Dish4"));
			NoExceptions();
		}
	}
}
