// Stage07: the fox's shrine in the snow. Screen_05 (the fox, where it starts and whom the flower
// is for), Screen_04 (where the story sends the player, with the step), Screen_08 (the shrine that
// the amulet leads to), Screen_00 (the village, the ways to Screen_05 and Screen_04), Screen_01
// (the well's water), Screen_02 (the storehouse: rice, salt and miso), Screen_03 and Screen_06 (the
// wall with the tied rope).
using UnityEngine;
using static Example.Build;

namespace Example
{
	public static class Stage07
	{
		public static void Build()
		{
			var s = new StageScene<Manager07>(7, 5);
			var m = s.mana;
			var scr00 = s.Screen(0, left: 1);
			var scr01 = s.Screen(1, left: 2, right: 0);
			var scr02 = s.Screen(2, left: 3, right: 1);
			s.Screen(3, left: 6, right: 2);
			var scr04 = s.Screen(4, center: 0);
			var scr05 = s.Screen(5, center: 0);
			var scr06 = s.Screen(6, right: 3);
			var scr08 = s.Screen(8, center: 4);
			s.Items("item_64_step", "item_64_amulet", "item_64_dish1", "item_64_dish2", "item_64_dish3", "item_64_dish4",
				"item_64_dish_offering1", "item_64_dish_offering2", "item_64_dish_offering3", "item_64_dish_offering4",
				"item_64_knife", "item_64_flower");
			s.Up("Up_Dishes");

			Tap("Path", scr00, () => m.OnScrTapMove(5));
			Tap("Hill", scr00, () => m.OnScrTapMove(4));
			Tap("Well", scr01, () => m.UpscreenShow("Up_Scr01_Well", "upscreen", true));
			Tap("Water", s.Up("Up_Scr01_Well"), m.OnUpWaterSt07);
			Tap("Storehouse", scr02, () => m.UpscreenShow("Up_Scr02_Storehouse", "upscreen", true));
			Tap("ShrinePath", scr04, () => m.OnScrTapMove(8));
			Tap("Give", scr05, m.OnScr05ItemUse);
			Tap("Wall", scr06, () => m.UpscreenShow("Up_Scr06_Wall", "upscreen", true));
			Tap("Floor", scr08, () => m.UpscreenShow("Up_Scr08_Floor", "upscreen", true));
			Tap("Shrine", scr08, m.OnScr08ShrineSt07);
			foreach (var dish in new[] { "item_64_dish1", "item_64_dish2", "item_64_dish3", "item_64_dish4" })
			{
				Tap("DishUp", s.Up(dish), m.OnUpItemDish);
			}
			Tap("WaterUp", s.Up("item_64_dish_offering1"), m.OnUpItemDishWater);
			Tap("MisoUp", s.Up("item_64_dish_offering2"), m.OnUpItemDishMiso);
			Tap("RiceUp", s.Up("item_64_dish_offering3"), m.OnUpItemDishKome);
			Tap("SaltUp", s.Up("item_64_dish_offering4"), m.OnUpItemDishSalt);
			Tap("KnifeUp", s.Up("item_64_knife"), m.OnUpItemKnife);
			Tap("AmuletUp", s.Up("item_64_amulet"), m.OnUpItemAmu);

			// The amulet moves on the first visit to the shrine, then waits there to be picked up.
			var amulet = Tap("Amulet", scr08, m.OnItemAmulet, false);
			var st07 = new Manager07.St07Obj
			{
				itemstep = Tap("Step", scr04, m.OnItemStep),
				stepuse = Obj("StepPut", scr08, false),
				amuletuse = Obj("AmuletPut", scr08, false),
				giveflower = Obj("GivenFlower", scr05, false),
				amuletanima = Anim(amulet, "move", 2.0f, m.AmuAnimaEnd),
			};

			// The storehouse: the rice, the salt and the miso under its lid.
			var store = s.Up("Up_Scr02_Storehouse");
			Tap("Rice", store, m.OnUpKomeSt07);
			Tap("Salt", store, m.OnUpSaltSt07);
			var lid = Tap("MisoLid", store, m.OnUpMisoHuta);
			Tap("Miso", store, m.OnUpMisoSt07, cover: lid);

			// The shrine: the step before it, the amulet's place, the four dish places and the drawer
			// that opens once the offerings stand right. Each place shows one of four dishes, by code.
			var floor = s.Up("Up_Scr08_Floor");
			Tap("FloorSpot", floor, m.OnUpScr08FloorSt07);
			var shrine = s.Up("Up_Scr08_Shrine");
			Tap("Altar", shrine, m.OnScr08UpShrineSt07);
			var up = new Manager07.St07UpObj
			{
				stepuse = Obj("StepPut", floor, false),
				amuletuse = Obj("AmuletPut", shrine, false),
				dishbefore = Obj("EmptyDishes", shrine),
				shrinedrawer = Obj("Drawer", shrine, false),
				misohuta = lid,
				dish1 = Objs("Place1Dish", 4, shrine),
				dish2 = Objs("Place2Dish", 4, shrine),
				dish3 = Objs("Place3Dish", 4, shrine),
				dish4 = Objs("Place4Dish", 4, shrine),
			};
			for (int i = 0; i < 4; i++)
			{
				var num = i;
				Tap("Place" + (i + 1), shrine, () => m.OnUpShrineScr08(num));
			}
			up.itemknife = Tap("Knife", up.shrinedrawer, m.OnItemKnife);

			// The wall: the rope to cut, then the boards that fade away from the flower behind them.
			var wall = s.Up("Up_Scr06_Wall");
			up.ropebefore = Tap("Rope", wall, m.OnUpWallScr06);
			up.wallrope = Obj("RopeCut", wall, false);
			up.itemflower = Tap("Flower", wall, m.OnItemFlower, is3d: true);
			var col = new Manager07.St07ColObj
			{
				wallcol = Tap("Boards", wall, m.OnUpWallScr06St07After, false),
				flowercol = up.itemflower.GetComponent<Collider>(),
			};
			col.flowercol.enabled = false;
			// Both boards fade in the same time; the first one's end lets the player on.
			var tweens = new Manager07.St07TweenObj
			{
				fox = Tween<TweenAlpha>(Obj("Fox", scr05), 1.0f),
				wall1 = Tween<TweenAlpha>(Obj("Board1", wall), 1.0f, m.WallEnd),
				wall2 = Tween<TweenAlpha>(Obj("Board2", wall), 1.0f),
			};
			tweens.fox.to = tweens.wall1.to = tweens.wall2.to = 0f;

			Set(m, "st07", st07);
			Set(m, "st07up", up);
			Set(m, "st07col", col);
			Set(m, "st07tween", tweens);
		}
	}
}
