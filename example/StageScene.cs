// The parts that every stage scene holds: the camera, the manager, the toolbars and item bar, the
// fade, the screens (Screen_NN) with where each move arrow leads, and the up-screens (close-ups,
// item views, text). Each StageNN.cs adds its own objects on these.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static Example.Build;

namespace Example
{
	public class StageScene<T> where T : GameManager, new()
	{
		public readonly T mana;
		public readonly GameObject screens, ups;
		readonly Dictionary<string, GameObject> panels = new Dictionary<string, GameObject>();

		public StageScene(int stage, int first)
		{
			Obj("Main Camera").With<Camera>();
			mana = Obj("Manager").With<T>();
			mana.stage_num = stage;

			var uiroot = Obj("UI");
			mana.ui = uiroot.With<UI_Manager>();
			var tool = mana.ui.tool = Obj("Toolbar", uiroot).With<UI_Toolbar>();
			tool.top.obj = Bar("Top", tool.gameObject);
			tool.top.menu = Obj("Menu", tool.top.obj);
			tool.top.hint = Obj("Hint", tool.top.obj);
			tool.top.location_frame = Obj("LocationFrame", tool.top.obj);
			tool.top.location_label = Obj("LocationLabel", tool.top.location_frame).With<UILabel>();
			tool.bottom.obj = Bar("Bottom", tool.gameObject);
			tool.bottom.text_frame = Obj("TextFrame", tool.bottom.obj);
			mana.ui.text = Obj("Text", tool.bottom.text_frame).With<UILabel>();
			tool.bottom.chara_frame = Obj("CharaFrame", tool.bottom.obj);
			tool.move.obj = Bar("Move", tool.gameObject);
			tool.move.btn_left = Tap("btn_left", tool.move.obj, () => mana.OnBtnMove("left"));
			tool.move.btn_right = Tap("btn_right", tool.move.obj, () => mana.OnBtnMove("right"));
			tool.move.btn_center = Tap("btn_center", tool.move.obj, () => mana.OnBtnMove("center"));
			tool.action.obj = Bar("Action", tool.gameObject);
			tool.action.btn_tap = Tap("btn_tap", tool.action.obj, () => mana.TapBtnAction(""));
			tool.action.btn_back = Tap("btn_back", tool.action.obj, mana.BackBtnAction);
			tool.action.btn_close = Tap("btn_close", tool.action.obj, mana.BackBtnAction);
			tool.topcover = Obj("TopCover", uiroot).With<UI2DSprite>();
			tool.btmcover = Obj("BottomCover", uiroot).With<UI2DSprite>();
			tool.serifbg = Obj("SerifBg", tool.bottom.obj).With<UI2DSprite>();
			mana.ui.fade = Scenes.Fade(uiroot);

			mana.item = Obj("Items", tool.top.obj).With<UI_Item>();
			mana.item.slots = new List<UILabel>();
			for (int i = 0; i < 10; i++)
			{
				var num = i;
				mana.item.slots.Add(Tap("Item" + (i + 1), mana.item.gameObject, () => mana.OnItemBtn(num)).With<UILabel>());
			}

			IgnoreRaycast(uiroot);

			screens = Obj("Screens");
			mana.screen = screens.With<UI_Screen>();
			mana.screen.now_screen = first;
			mana.screen.screens = new List<GameObject>();
			mana.screen.moves = new List<UI_Screen.MoveData>();
			mana.screen.blocker = Obj("Blocker", screens, false);
			mana.screen.blocker.With<Collider2D>();

			ups = Obj("UpScreens");
			mana.up_screen = ups.With<UI_UpScreen>();
			mana.up_screen.panels = new List<GameObject>();
			mana.up_screen.allblocker = Obj("AllBlocker", ups, false);
			mana.up_screen.allblocker.With<Collider2D>();
			Up("Up_Text");
		}

		/// <summary>The toolbars are on the UI camera: the scene's raycasts (Gimmic) don't reach them.</summary>
		static void IgnoreRaycast(GameObject go)
		{
			go.layer = 2;
			for (int i = 0; i < go.transform.childCount; i++) { IgnoreRaycast(go.transform.GetChild(i).gameObject); }
		}

		static GameObject Bar(string name, GameObject parent)
		{
			var bar = Obj(name, parent);
			bar.With<UI2DSprite>();
			return bar;
		}

		/// <summary>Screen_NN, and the screens its move arrows lead to (-1: none).</summary>
		public GameObject Screen(int num, int left = -1, int right = -1, int center = -1)
		{
			var go = Obj(UI_Screen.ScreenName(num), screens, false);
			mana.screen.screens.Add(go);
			mana.screen.moves.Add(new UI_Screen.MoveData { screen = num, left = left, right = right, center = center });
			return go;
		}

		/// <summary>The up-screen of that name, made on first use.</summary>
		public GameObject Up(string name)
		{
			GameObject go;
			if (!panels.TryGetValue(name, out go))
			{
				go = panels[name] = Obj(name, ups, false);
				mana.up_screen.panels.Add(go);
			}
			return go;
		}

		/// <summary>An up-screen for each item: shown when it is got, and when it is looked at.</summary>
		public void Items(params string[] names)
		{
			foreach (var name in names) { Up(name); }
		}
	}
}
