// Stage02: the snow tower. Screen_00 (the village, the way to Screen_05), Screen_01 (the wood
// stump and the mountain), Screen_02 (the tree), Screen_05 (whom the snow is for), Screen_10 (the
// root route, five left-or-right picks) and Screen_11 (the snow field at its end).
using UnityEngine;
using static Example.Build;

namespace Example
{
	public static class Stage02
	{
		public static void Build()
		{
			var s = new StageScene<Manager02>(2, 0);
			var m = s.mana;
			var scr00 = s.Screen(0, left: 1);
			var scr01 = s.Screen(1, left: 2, right: 0);
			var scr02 = s.Screen(2, right: 1);
			var scr05 = s.Screen(5, center: 0);
			var scr10 = s.Screen(10, center: 1);
			var scr11 = s.Screen(11, center: 1);
			s.Items("item_64_branch", "item_64_snowball", "item_64_snowball_parts");

			Tap("Basket", scr00, m.OnItemBascket);
			Tap("Path", scr00, () => m.OnScrTapMove(5));
			Tap("WoodStump", scr01, m.OnScr01WoodSt02);
			Tap("Mountain", scr01, m.OnScr01Mount);
			Tap("Tree", scr02, m.OnScr02Tree);
			s.Up("Up_Scr02_Tree");
			Tap("Give", scr05, m.OnScr05ItemUse);
			Tap("LeftArrow", scr10, m.OnScr10LeftArrow);
			Tap("RightArrow", scr10, m.OnScr10RightArrow);
			Tap("SnowField", scr11, m.OnScr11Snow);

			var snow = s.Up("Up_Scr11_Snow");
			var up = new Manager02.St02UpObj
			{
				itembranch = Tap("Branch", s.Up("Up_Scr01_WoodStump"), m.OnItemBranch),
				branchleaf = Tap("BranchLeaf", s.Up("item_64_branch"), m.OnUpItemBranch),
				itemsnow = Obj("SnowBall", snow),
				okroot = Objs("RouteOk", 5, scr10),
				ngroot = Objs("RouteNg", 5, scr10),
				snowobjs = Objs("SnowPiece", 3, snow),
			};
			Tap("SnowBallUp", s.Up("item_64_snowball"), m.OnUpItemSnow);

			Set(m, "st02", new Manager02.St02Obj { itembranch = Obj("BranchOnGround", scr01), givesnow = Obj("GivenSnow", scr05, false) });
			Set(m, "st02up", up);
			Set(m, "st02col", new Manager02.St02ColObj { snowupcol = Tap("SnowPile", snow, m.OnUpSnow, false) });
			Set(m, "st02tween", new Manager02.St02TweenObj());
		}
	}
}
