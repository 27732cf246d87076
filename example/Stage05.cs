// Stage05: the old house. Screen_00 (the village, the way to Screen_05), Screen_01 and Screen_02 (the
// road), Screen_03 (where the hint arrow points left), Screen_06 (outside the house: the locked
// door with the broom, the mark on the ground, the way in to Screen_08), Screen_08 (inside: the
// hearth, the book, the chest with its three dials) and Screen_05 (whom the kimono is for).
using System.Collections.Generic;
using UnityEngine;
using static Example.Build;

namespace Example
{
	public static class Stage05
	{
		public static void Build()
		{
			var s = new StageScene<Manager05>(5, 0);
			var m = s.mana;
			var scr00 = s.Screen(0, left: 1);
			var scr01 = s.Screen(1, left: 2, right: 0);
			var scr02 = s.Screen(2, left: 3, right: 1);
			var scr03 = s.Screen(3, left: 6, right: 2);
			var scr06 = s.Screen(6, right: 3);
			var scr08 = s.Screen(8, center: 6);
			var scr05 = s.Screen(5, center: 0);
			s.Items("item_64_kimono");
			s.Up("Up_Scr06_GroundUp");
			s.Up("Up_Scr08_Hearth_mark");
			m.st05arrow = Obj("HintArrow", scr03, false);
			m.st05arrow.With<UILabel>().text = "(an arrow pointing left)";

			Tap("Path", scr00, () => m.OnScrTapMove(5));
			Tap("Door", scr06, m.OnScr07DoorSt05);
			Tap("House", scr06, () => m.OnScrTapMove(8));
			Tap("Hearth", scr08, () => m.UpscreenShow("Up_Scr08_Hearth", "upscreen", true));
			Tap("Chest", scr08, m.OnScr08ChestSt05);
			Tap("Give", scr05, m.OnScr05ItemUse);

			// The held items' close-ups: the broken broom takes the rope; the book opens to its page.
			Tap("BroomBroken", s.Up("item_64_broom_broken"), m.OnUpItemBroom);
			Tap("BroomRepairing", s.Up("item_64_broom_repairing"), m.OnUpItemRairBroom);
			Tap("BookCover", s.Up("item_64_book"), m.OnUpItemBook);
			Tap("BookPage", s.Up("Up_BookPage"), m.OnUpItemBookUp);

			// The locked door, with the broom leaning on it; the hearth's ash, swept away, shows a mark.
			var door = s.Up("Up_Scr06_Sct07Door");
			Tap("DoorUp", door, m.OnUpScr07DoorSt05);
			var hearth = s.Up("Up_Scr08_Hearth");
			var ash = Tween<TweenAlpha>(Tap("Ash", hearth, m.OnUpHearthAsh), 1.0f, m.HearthAshAfter);
			ash.to = 0f;

			// The chest: its drawer is locked by the dials; open, each tap pulls out a kimono.
			var chest = s.Up("Up_Scr08_Chest");
			var drawer = Obj("DrawerOut", chest, false);
			var up = new Manager05.St05UpObj
			{
				itembroom = Tap("BroomUp", door, m.OnItemBroom),
				itembook = Tap("BookUp", hearth, m.OnItemBook),
				chestdrawer = drawer,
				inkimonos = Objs("KimonoIn", 4, drawer),
				outkimonos = Objs("KimonoOut", 3, chest),
			};
			var col = new Manager05.St05ColObj
			{
				drawercol = Tap("Drawer", chest, m.OnScr08ChestDrawer),
				draweropencol = Tap("Kimonos", chest, m.OnScr08UpChestOpen, false),
				groundcol = Tap("GroundMark", scr06, m.OnScr06GroundMark, false),
			};

			// The three dials, each of ten digits, 0 at first.
			var panel = s.Up("Up_Scr08_ChestInput");
			var input = m.input = Obj("ChestInput", panel).With<InputSt05>();
			input.mana = m;
			input.btnnums = new List<SpriteController>();
			input.btncols = new List<Collider>();
			for (int i = 0; i < 3; i++)
			{
				var num = i;
				var dial = Dial("Dial" + (i + 1), panel, 10, () => input.OnBtn(num));
				input.btnnums.Add(dial);
				input.btncols.Add(dial.GetComponent<Collider>());
			}

			Set(m, "st05", new Manager05.St05Obj
			{
				itembroom = Obj("Broom", scr06),
				itembook = Obj("Book", scr08),
				chestdrawer = Obj("ChestOpen", scr08, false),
				hearthash = Obj("HearthAsh", scr08),
				givekimono = Obj("GivenKimono", scr05, false),
			});
			Set(m, "st05up", up);
			Set(m, "st05col", col);
			Set(m, "st05tween", new Manager05.St05TweenObj { hearthash = ash });
		}
	}
}
