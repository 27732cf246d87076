/*
 * Plays Stage02 to the end and checks its route puzzle. RightRoute enters the five correct arrow
 * picks, each followed by a 1.5 s wait for the next screen. The second test makes a wrong first
 * pick and expects the remaining picks to lead nowhere, then a return to Screen_01, and a fresh
 * right route that ends at Screen_11.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class Stage02Tests : GameTest
	{
		/// <summary>The root route's five picks: right, right, left, right, left.</summary>
		static void RightRoute()
		{
			foreach (var arrow in new[] { "RightArrow", "RightArrow", "LeftArrow", "RightArrow", "LeftArrow" })
			{
				Tap(arrow);
				Wait(1.5f);
			}
		}

		[Fact]
		public void Stage02PlaysFromTheVillageToClearStage2AndTheStageSelect()
		{
			Load("Stage02");
			Tap("btn_back", "btn_left", "WoodStump", "btn_back", "Branch", "btn_back", "btn_back", "btn_close", "Mountain");
			RightRoute();
			Tap("btn_back", "SnowField", "SnowPile", "SnowPile", "SnowPile", "SnowPile", "btn_back", "btn_close",
				"item_64_snowball", "item_64_snowball", "item_64_branch", "SnowBallUp", "btn_back", "btn_back",
				"btn_center", "btn_right", "Path", "item_64_snowball_parts", "Give", "btn_back", "btn_back");
			Wait(1f);
			Assert.Equal(1, PlayerPrefs.GetInt("ClearStage2"));
			Assert.Equal("StageSelect", Engine.SceneName);
			NoExceptions();
		}

		[Fact]
		public void AWrongPickWalksTheWholeRouteThenSendsThePlayerBackToStartOver()
		{
			Load("Stage02");
			Tap("btn_back", "btn_left", "Mountain", "LeftArrow");
			// While the move after a pick runs, btn_center cannot be tapped.
			Assert.False(CanTap("btn_center"));
			Wait(1.5f);
			// Right picks after a wrong one still follow the wrong route.
			foreach (var arrow in new[] { "RightArrow", "LeftArrow", "RightArrow" })
			{
				Tap(arrow);
				Wait(1.5f);
			}
			Tap("LeftArrow");
			Assert.Contains("〈ステージ02セリフ 10〉", View);
			Tap("btn_back");
			Assert.Contains("Screen_01", View);

			Tap("Mountain");
			RightRoute();
			Assert.Contains("Screen_11", View);
			Assert.Contains("〈ステージ02セリフ 12〉", View);
			NoExceptions();
		}
	}
}
