// Stage04: the well. Screen_00 (the ginkgo with the crow, the way to Screen_05), Screen_01 (the
// river), Screen_02 (the tree with the squirrel), Screen_03 (the persimmon, the way to Screen_04),
// Screen_04 (the well: its door, then the box with the four-button lock) and Screen_05 (whom the
// fish is for).
using System.Collections.Generic;
using UnityEngine;
using static Example.Build;

namespace Example
{
	/// <summary>The river's fishhit clip brings the hooked fish up: it can be caught only while that clip plays.</summary>
	public class HookedFish : MonoBehaviour
	{
		public Animator river;

		void Update() { GetComponent<Collider2D>().enabled = river.playing == "fishhit"; }
	}

	public static class Stage04
	{
		public static void Build()
		{
			var s = new StageScene<Manager04>(4, 0);
			var m = s.mana;
			var scr00 = s.Screen(0, left: 1);
			var scr01 = s.Screen(1, left: 2, right: 0);
			var scr02 = s.Screen(2, left: 3, right: 1);
			var scr03 = s.Screen(3, right: 2);
			var scr04 = s.Screen(4, center: 3);
			var scr05 = s.Screen(5, center: 0);
			s.Items("item_64_handle");
			s.Up("Up_ItemPersimmonHook");

			Tap("Path", scr00, () => m.OnScrTapMove(5));
			Tap("Ginkgo", scr00, m.OnScr00GinkgoSt04);
			Tap("River", scr01, () => m.UpscreenShow("Up_Scr01_River", "upscreen", true));
			Tap("Tree", scr02, m.OnScr02TreeSt04);
			Tap("WellPath", scr03, () => m.OnScrTapMove(4));
			Tap("Well", scr04, m.OnWellScr04);
			Tap("Give", scr05, m.OnScr05ItemUse);

			// The held items' close-ups, where one item is used on another.
			Tap("BranchUp", s.Up("item_64_branch"), m.OnUpItemBranch);
			Tap("PersimmonUp", s.Up("item_64_persimmon"), m.OnUpItemPersimmon);
			Tap("SeedUp", s.Up("item_64_persimmon_seed"), m.OnUpItemSeed);
			Tap("HookUp", s.Up("item_64_hook"), m.OnUpItemHook);
			Tap("RopeUp", s.Up("item_64_rope"), m.OnUpItemRope);
			Tap("LineUp", s.Up("item_64_line"), m.OnUpItemLine);
			Tap("Rod1Up", s.Up("item_64_rod1"), m.OnUpItemRod01);
			Tap("Rod2Up", s.Up("item_64_rod2"), m.OnUpItemRod02);
			Tap("RodUp", s.Up("item_64_rod"), m.OnUpItemrod);
			Tap("FishUp", s.Up("item_64_fish1"), m.OnUpItemFish);

			// The crow in the ginkgo holds the hook; fed, it flies off over Screen_00.
			var ginkgo = s.Up("Up_Scr00_Ginkgo");
			var tween = new Manager04.St04TweenObj
			{
				crow1 = Tween<TweenAlpha>(Tap("Crow", ginkgo, m.OnUpGinkgoSt04), 1.0f),
				crow2 = Tween<TweenAlpha>(Obj("CrowBeak", ginkgo), 1.0f),
			};
			var eaten = Obj("GinkgoPersimmon", ginkgo, false);
			Tween<TweenAlpha>(eaten, 1.0f);

			// The squirrel in the tree sits on the handle until it gets the seed.
			var tree = s.Up("Up_Scr02_Tree");
			var squirrel = Tap("Squirrel", tree, m.OnUpSquirre, is3d: true);
			var eating = Obj("SquirrelEating", tree, false);
			tween.squirre1 = Tween<TweenAlpha>(squirrel, 0.5f);
			tween.squirre2 = Tween<TweenAlpha>(eating, 0.5f);
			tween.squirreeat = Tween<TweenAlpha>(Obj("SquirrelEat", eating), 1.0f);

			// The well: its door takes the handle; inside, the box opens to the four-button code.
			var door = s.Up("Up_Scr04_Door");
			Tap("WellDoor", door, m.OnUpScr04Well);
			var well = s.Up("Up_Scr04_Well");
			Tap("Box", well, m.OnUpScr04Box);
			var boxopen = Obj("BoxOpen", well, false);
			var panel = s.Up("Up_Scr04_Well_Input");
			var col = new Manager04.St04ColObj { btncols = new List<Collider2D>(), squirrecol = squirrel.GetComponent<Collider>() };
			tween.btns = new List<TweenColor>();
			for (int i = 1; i <= 4; i++)
			{
				var btn = Tap("InputBtn0" + i, panel);
				tween.btns.Add(Tween<TweenColor>(btn, 0.2f));
				col.btncols.Add(btn.GetComponent<Collider2D>());
			}

			// The river: the rod goes in, then fish bite (fishhit) or only stir the water (fishdummy).
			var river = s.Up("Up_Scr01_River");
			var water = Tap("Water", river, m.OnUpRiverRodeUse, is3d: true);
			col.rivercol = water.GetComponent<Collider>();
			var anim = Anim(water, "roduse", 2.0f);
			anim.SetClip("fishhit", 1.5f, m.FishMoveFinished);
			anim.SetClip("fishdummy", 1.0f, m.FishMoveFinished);
			var fish = Tap("Fish", river, m.OnFishHit);
			fish.GetComponent<Collider2D>().enabled = false;
			fish.With<HookedFish>().river = anim;

			var flying = Obj("CrowFlying", scr00);
			Set(m, "st04", new Manager04.St04Obj
			{
				itempersimmon = Tap("Persimmon", scr03, m.OnItemPersimmon),
				welldooropen = Obj("WellDoorOpen", scr04, false),
				doorhandle = Obj("WellHandle", scr04, false),
				welldoorclose = Obj("WellDoorShut", scr04),
				squirre1 = squirrel,
				squirre2 = eating,
				givefish = Obj("GivenFish", scr05, false),
				crowbefore = Obj("CrowOnGinkgo", scr00),
				crow = Anim(flying, "move", 1.5f, m.CrowAnimaFinish),
			});
			Set(m, "st04up", new Manager04.St04UpObj
			{
				itemhandle = Tap("Handle", tree, m.OnItemHandle, cover: squirrel),
				ginkgopersimmon = eaten,
				doorhandle = Obj("DoorHandle", door, false),
				itemrope = Tap("Rope", boxopen, m.OnItemRope),
				wellboxopen = boxopen,
				ginkgohook = Obj("Hook", ginkgo),
				rivers = new List<GameObject> { water, fish },
				river = anim,
			});
			Set(m, "st04col", col);
			Set(m, "st04tween", tween);
		}
	}
}
