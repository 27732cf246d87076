// Stage01: the fox's shrine. Screen_05 (the fox, where it starts), Screen_00 (the shrine and the
// ginkgo) and Screen_01 (the wood stump with the squirrel's nest).
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static Example.Build;

namespace Example
{
	public static class Stage01
	{
		public static void Build()
		{
			var s = new StageScene<Manager01>(1, 5);
			var m = s.mana;
			var scr05 = s.Screen(5, center: 0);
			var scr00 = s.Screen(0, left: 1);
			var scr01 = s.Screen(1, right: 0);
			s.Items("item_64_fruit_a", "item_64_fruit_b", "item_64_fruit_c", "Up_ClearLeaf");

			var st01 = new Manager01.St01Obj
			{
				scr05fox = Obj("Fox", scr05),
				shadow = Obj("Shadow", scr05, false),
				snowobj = Obj("ShrineSnow", scr00),
				foxobj1 = Obj("FoxLeaf", scr00, false),
				foxobj2 = Obj("FoxBoy", scr00, false),
				leafobj = Obj("GinkgoLeaf", scr00),
				itemnuta = Tap("NutA", scr01, m.OnItemNutA),
			};
			Tween<TweenAlpha>(st01.foxobj1, 1.0f).tweenFactor = 1f;
			Tap("Shrine", scr00, () => m.UpscreenShow("Up_Scr00_Shrine", "upscreen", true));
			Tap("Ginkgo", scr00, m.OnScr00Ginkgo);
			s.Up("Up_Scr00_Ginkgo");
			var leaves = Obj("GinkgoLeaves", scr00).With<Ginkgo_Leaf>();
			leaves.leaf = Anim(leaves.gameObject, "move", 1.0f, leaves.AnimaEnd);
			Tap("WoodStump", scr01, m.OnScr01WoodStump);

			// The shrine: snow to clear, the front with its three fruit places, the door and the inside.
			var shrine = s.Up("Up_Scr00_Shrine");
			var shrineup = s.Up("Up_Scr00_ShrineUp");
			var shrinein = s.Up("Up_Scr00_ShrineIn");
			var st01col = new Manager01.St01ColObj
			{
				frontsnow = Tap("FrontSnow", shrine, m.OnSt01ShrineSnow),
				frontfruit = Tap("FrontFruit", shrine, m.OnSt01ShrineFruit, false),
				shrinein = Tap("ShrineDoor", shrine, m.OnShrineDoor, false),
			};
			var up = new Manager01.St01UpObj
			{
				shrinesnows = Enumerable.Range(1, 3).Select(i => Tween<TweenAlpha>(Obj("Snow" + i, shrine), 0.5f, m.SnowTweenFinished)).ToList(),
				shrinefrontfruit = Objs("ShrineFruit", 3, shrine),
				shrinedoors = Objs("Door", 3, shrine),
				frontfruits = Objs("FrontFruit", 3, shrineup),
				infruits = Objs("InFruit", 3, shrinein),
			};
			up.shrinedoors[0].SetActive(true);
			up.shrinefrontfruit[0].SetActive(true);
			up.frontfruits[0].SetActive(true);
			for (int i = 0; i < 3; i++)
			{
				var num = i;
				Tap("FrontPlace" + (i + 1), shrineup, () => m.OnShrineFrontPut(num));
				Tap("InPlace" + (i + 1), shrinein, () => m.OnShrineInFruit(num));
			}
			up.fruitfrontani = Anim(Obj("Wind", shrineup), "move", 1.5f, m.FruitFrontAnimaEnd);

			// The ginkgo leaf inside the shrine, that flies once the three fruits are offered.
			up.leafginkgo = Tap("Leaf", shrinein, m.OnLeafGinkgo);
			var falling = Tap("FlyingLeaf", shrinein, m.OnItemLeaf, false);
			up.leafanima = Anim(falling, "move", 1.5f, m.LeafAnimaAfter);

			// The nest in the wood stump: the shell, the hole that gives way on the third tap, and a dummy.
			var stump = s.Up("Up_Scr01_WoodStump");
			up.nestobj = Tap("NestShell", stump, m.OnNestShell);
			var taps = 0;
			Tap("NestHole", stump, () => { if (++taps % 3 == 0) { m.OnNestIn(); } }, cover: up.nestobj);
			Tap("NestDummy", stump, m.OnNestDummy);
			up.itemnutb = Tap("NutB", s.Up("Up_Scr01_NestEnd"), m.OnItemNutB);
			s.Up("Up_Scr01_NestEndDummy");

			Set(m, "st01", st01);
			Set(m, "st01up", up);
			Set(m, "st01col", st01col);
			Set(m, "st01tween", new Manager01.St01TweenObj());
		}
	}
}
