// Stage03: the water mill. Screen_00 (the village, the way to Screen_05), Screen_01 (the frozen
// river), Screen_02 (the water mill: the locked door to drag open, the shelf's five-press code),
// Screen_03 (the bird) and Screen_05 (whom the nuts are for).
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using static Example.Build;

namespace Example
{
	public static class Stage03
	{
		public static void Build()
		{
			var s = new StageScene<Manager03>(3, 0);
			var m = s.mana;
			var scr00 = s.Screen(0, left: 1);
			var scr01 = s.Screen(1, left: 2, right: 0);
			var scr02 = s.Screen(2, left: 3, right: 1);
			var scr03 = s.Screen(3, right: 2);
			var scr05 = s.Screen(5, center: 0);
			s.Items("item_64_branch", "item_64_basket", "item_64_key_watermill", "item_64_hoe", "item_64_nut");

			Tap("Path", scr00, () => m.OnScrTapMove(5));
			Tap("River", scr01, () => m.UpscreenShow("Up_Scr01_River", "upscreen", true));
			Tap("WaterMill", scr02, () => m.UpscreenShow("Up_Scr02_WaterMill", "upscreen", true));
			Tap("Bird", scr03, m.OnScr03Bird);
			Tap("Give", scr05, m.OnScr05ItemUse);
			Tap("BasketUp", s.Up("item_64_basket"), m.OnUpItemBasket);
			Tap("KeyUp", s.Up("item_64_key_watermill"), m.OnUpItemKey);
			Tap("HoeUp", s.Up("item_64_hoe"), m.OnUpItemHoe);
			Tap("BranchUp", s.Up("item_64_branch"), m.OnUpItemBranch);

			var river = s.Up("Up_Scr01_River");
			var mill = s.Up("Up_Scr02_WaterMill");
			var ice = Tap("Ice", river, m.OnUpWaterIce);
			var up = new Manager03.St03UpObj
			{
				itemkey = Tap("Key", river, m.OnItemKey),
				iceobj = ice,
				itemnut = Tap("Nut", river, m.OnItemNut, cover: ice),
				itembasket = Tap("Basket", s.Up("Up_Scr03_Bird"), m.OnItemBasket),
				doorkeyobj = Tap("Lock", mill, m.OnUpScr02WaterMillDoor),
				shelfobj = Obj("ShelfOpen", mill, false),
			};
			up.itemhoe = Tap("Hoe", up.shelfobj, m.OnItemHoe);

			// The door slides right once it is unlocked; past its end it opens.
			var door = Tap("Door", mill, is3d: true);
			door.GetComponent<Collider>().enabled = false;
			var drag = door.With<DrugSt03>();
			drag.limit_on = true;
			drag.limit_max = new Vector3(100f, 0f, 0f);
			var opened = new UnityEvent();
			opened.AddListener(m.DoorSwipeEnd);
			Set(drag, "maxevent", opened);
			var col = new Manager03.St03ColObj
			{
				watermilldoor = door.GetComponent<Collider>(),
				ukiyoe = Tap("Ukiyoe", mill, m.OnWatermillUkiyoe, false),
				watermillshelf = Tap("Shelf", mill, m.OnWaterMillShelf, false),
				miso = Tap("Miso", mill, is3d: true).GetComponent<Collider>(),
				misofuta = Tap("MisoLid", mill, is3d: true).GetComponent<Collider>(),
			};
			col.miso.enabled = col.misofuta.enabled = false;
			s.Up("Up_Scr02_WaterMill_Ukiyoe");

			// The shelf's code: four buttons, pressed one at a time.
			var panel = s.Up("Up_Scr02_WaterMill_Input");
			var input = m.input = Obj("Input", panel).With<InputSt03>();
			input.mana = m;
			input.btns = new List<TweenColor>();
			input.btncols = new List<Collider>();
			for (int i = 0; i < 4; i++)
			{
				var num = i;
				var btn = Tap("InputBtn" + (i + 1), panel, () => input.OnBtn(num), is3d: true);
				input.btns.Add(Tween<TweenColor>(btn, 0.2f));
				input.btncols.Add(btn.GetComponent<Collider>());
			}

			Set(m, "st03", new Manager03.St03Obj { riverkira = Obj("Sparkle", scr01), givenuts = Obj("GivenNuts", scr05, false), snowobj = Obj("Snow", scr05) });
			Set(m, "st03up", up);
			Set(m, "st03col", col);
			Set(m, "st03tween", new Manager03.St03TweenObj { doorblur = Tween<TweenAlpha>(Obj("DoorBlur", mill), 0.5f) });
		}
	}
}
