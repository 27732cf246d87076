// Stage06: the house with the chest. Screen_00 (the village, the way to Screen_05), Screen_01 (the
// well), Screen_02 (the house's front, the way in to Screen_08), Screen_03, Screen_05 (whom the gold
// is for), Screen_06 (the nailed back door and the lamp), Screen_07 (behind it: the kitchen, the dark
// floor and the fire hook) and Screen_08 (the room: the chest with its two coded drawers, the hearth).
using System.Collections.Generic;
using UnityEngine;
using static Example.Build;

namespace Example
{
	public static class Stage06
	{
		public static void Build()
		{
			var s = new StageScene<Manager06>(6, 0);
			var m = s.mana;
			var scr00 = s.Screen(0, left: 1);
			var scr01 = s.Screen(1, left: 2, right: 0);
			var scr02 = s.Screen(2, left: 3, right: 1);
			s.Screen(3, left: 6, right: 2);
			var scr05 = s.Screen(5, center: 0);
			var scr06 = s.Screen(6, right: 3);
			var scr07 = s.Screen(7, left: 6);
			var scr08 = s.Screen(8, center: 2);
			s.Items("item_64_broom_repairing", "item_64_broom_disassembly", "item_64_nailingout", "item_64_light", "item_64_firehook",
				"item_64_bank", "item_64_bank_ash", "item_64_flint", "item_64_light_fire", "item_64_bank_key", "item_64_gold");

			Tap("Path", scr00, () => m.OnScrTapMove(5));
			Tap("Well", scr01, () => m.UpscreenShow("Up_Scr01_Well", "upscreen", true));
			Tap("WellWater", s.Up("Up_Scr01_Well"), m.OnUpWellSt06);
			Tap("House", scr02, () => m.OnScrTapMove(8));
			Tap("Give", scr05, m.OnScr05ItemUse);
			Tap("Door", scr06, m.OnScr07MoveDoor);
			Tap("Kitchen", scr07, () => m.UpscreenShow("Up_Scr07_Kitchen", "upscreen", true));
			Tap("Floor", scr07, () => m.UpscreenShow("Up_Scr07_Floor", "upscreen", true));
			Tap("Chest", scr08, () => m.UpscreenShow("Up_Scr08_Chest", "upscreen", true));
			Tap("Hearth", scr08, () => m.UpscreenShow("Up_Scr08_Hearth", "upscreen", true));
			Tap("BroomUp", s.Up("item_64_broom_repairing"), m.OnUpItemBroom);
			Tap("BroomUp", s.Up("item_64_broom_disassembly"), m.OnUpItemBroomDis);
			Tap("NailUp", s.Up("item_64_nailingout"), m.OnUpItemNail);
			Tap("LampUp", s.Up("item_64_light"), m.OnUpItemLight);
			Tap("HookUp", s.Up("item_64_firehook"), m.OnUpItemFireHook);
			Tap("FlintUp", s.Up("item_64_flint"), m.OnUpItemFlint);
			Tap("KeyUp", s.Up("item_64_bank_key"), m.OnUpItemKey);

			// The things that show both on their screen and in its close-up.
			var door = s.Up("Up_Scr06_Sct07Door");
			var kitchen = s.Up("Up_Scr07_Kitchen");
			var floor = s.Up("Up_Scr07_Floor");
			var hearth = s.Up("Up_Scr08_Hearth");
			var st06 = new Manager06.St06Obj
			{
				itemlight = Tap("Lamp", scr06, m.OnItemLight),
				itemhook = Tap("FireHook", scr07, m.OnItemFireHook),
				hearthhole = Obj("HearthHole", scr08, false),
				floorlight = Obj("FloorLight", scr07, false),
				doorblock = Obj("Boards", scr06),
				kitbroom = Obj("KitchenBroom", scr07, false),
				kitfire = Obj("KitchenFire", scr07, false),
				givegold = Obj("GivenGold", scr05, false),
			};
			st06.itembox = Obj("Bank", st06.hearthhole);
			var up = new Manager06.St06UpObj
			{
				itemlight = Tap("Lamp", door, m.OnItemLight),
				doornail1 = Obj("Nail1", door),
				doornail2 = Obj("Nail2", door),
				doorblock = Tap("Boards", door, m.OnScr07DoorUp),
				itemhook = Tap("FireHook", kitchen, m.OnItemFireHook),
				kitbroom = Obj("KitchenBroom", kitchen, false),
				kitfire = Obj("KitchenFire", kitchen, false),
				floorlight = Obj("FloorLight", floor, false),
				hearthhole = Obj("HearthHole", hearth, false),
			};
			Tap("FloorBoards", floor, m.OnUpFloorSt06);
			up.itemkey = Tap("Key", up.floorlight, m.OnItemBoxKey);
			Tap("Ashes", hearth, m.OnUpHearthSt06);
			up.itembox = Tap("Bank", up.hearthhole, m.OnItemBank);

			// The bank, once washed: the mark on its top and its lock, with the gold inside.
			var bank = s.Up("item_64_bank_ash");
			Tap("BankTop", bank, m.OnUpItemBankTop);
			s.Up("Up_ItemBankMark");
			up.boxclose = Tap("BankLock", bank, m.OnUpItemBankKey);
			up.boxopen = Obj("BankOpen", bank, false);
			up.itemgold = Tap("Gold", up.boxopen, m.OnItemGold);

			// The chest: three kimonos to look at and two drawers, each behind its own code.
			var chest = s.Up("Up_Scr08_Chest");
			Tap("Kimono1", chest, m.OnKimono1);
			Tap("Kimono2", chest, m.OnKimono2);
			Tap("Kimono3", chest, m.OnKimono3);
			s.Up("Up_Scr08_Kimono01");
			s.Up("Up_Scr08_Kimono02");
			s.Up("Up_Scr08_Kimono03");
			var col = new Manager06.St06ColObj
			{
				topclose = Tap("TopDrawer", chest, m.OnSt06TopDrawerClose),
				topopen = Tap("TopDrawerOpen", chest, m.OnSt06TopDrawerOpen, false),
				midclose = Tap("MidDrawer", chest, m.OnSt06MidDrawerClose),
				midopen = Tap("MidDrawerOpen", chest, m.OnSt06MidDrawerOpen, false),
				kithole = Tap("Furnace", kitchen, m.OnUpScr07Kitchen, false),
			};
			up.topdrawer = Obj("TopInside", chest, false);
			up.itemnail = Tap("NailPuller", up.topdrawer, m.OnItemNailingOut);
			up.middrawer = Obj("MidInside", chest, false);
			up.itemflint = Tap("Flint", up.middrawer, m.OnItemFlint);

			// The top drawer's code: three dials of five signs each, turned one step a press.
			var input1 = s.Up("Up_Scr08_ChestInput1");
			var top = m.topinput = Obj("Input", input1).With<TopInputSt06>();
			top.mana = m;
			top.btns = new List<SpriteController>();
			top.btncols = new List<Collider>();
			for (int i = 0; i < 3; i++)
			{
				var num = i;
				var dial = Dial("Dial" + (i + 1), input1, 5, () => top.OnBtn(num));
				top.btns.Add(dial);
				top.btncols.Add(dial.GetComponent<Collider>());
			}

			// The middle drawer's code: three buttons, pressed in a row of six.
			var input2 = s.Up("Up_Scr08_ChestInput2");
			var mid = m.midinput = Obj("Input", input2).With<MidInputSt06>();
			mid.mana = m;
			mid.btns = new List<TweenColor>();
			mid.btncols = new List<Collider>();
			for (int i = 0; i < 3; i++)
			{
				var num = i;
				var btn = Tap("Btn" + (i + 1), input2, () => mid.OnBtn(num), is3d: true);
				mid.btns.Add(Tween<TweenColor>(btn, 0.2f));
				mid.btncols.Add(btn.GetComponent<Collider>());
			}

			Set(m, "st06", st06);
			Set(m, "st06up", up);
			Set(m, "st06col", col);
			Set(m, "st06tween", new Manager06.St06TweenObj());
		}
	}
}
