// The player's side of the host: taps, drags and waits on the running scene, and what the game
// shows, printed as text. Program reads the commands from standard input; the tests call it
// directly.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

namespace Example
{
	public static class Player
	{
		/// <summary>Game time that passes after each typed command.</summary>
		public const float Moment = 0.5f;

		public static void Load(string scene)
		{
			Engine.SceneBuilder = Scenes.Build;
			Engine.LoadScene(scene);
		}

		static GameManager Manager { get { return Object.FindObjectOfType<GameManager>(); } }

		static bool Under(GameObject go, GameObject root)
		{
			for (var t = go.transform; t != null; t = t.parent)
			{
				if (t.gameObject == root) { return true; }
			}
			return false;
		}

		/// <summary>A stage's screens are covered by an open up-screen and the blockers.</summary>
		static bool Blocked(GameObject go, GameManager mana)
		{
			var cover = go.GetComponent<Tappable>().cover;
			if (cover != null && cover.activeInHierarchy) { return true; }
			if (mana == null) { return false; }
			var all = mana.up_screen.allblocker.activeInHierarchy;
			if (Under(go, mana.screen.gameObject))
			{
				return all || mana.screen.blocker.activeInHierarchy || mana.up_screen.now_up != string.Empty;
			}
			return Under(go, mana.up_screen.gameObject) && all;
		}

		static bool ColliderOn(GameObject go)
		{
			var c3 = go.GetComponent<Collider>();
			var c2 = go.GetComponent<Collider2D>();
			return (c3 != null && c3.enabled) || (c2 != null && c2.enabled);
		}

		public static List<GameObject> Tappables()
		{
			var mana = Manager;
			return Engine.Objects.Where(g => g.activeInHierarchy && g.GetComponent<Tappable>() != null && ColliderOn(g) && !Blocked(g, mana)).ToList();
		}

		/// <summary>A tappable object by its name, or the item bar's slot that holds that item.</summary>
		public static GameObject Find(string name)
		{
			var all = Tappables();
			return all.FirstOrDefault(g => g.name == name)
				?? all.FirstOrDefault(g => g.GetComponent<UILabel>() != null && UI_Item.BaseName(g.GetComponent<UILabel>().text) == name);
		}

		public static bool Tap(string name)
		{
			var go = Find(name);
			if (go == null) { return false; }
			Input.Tap(go);
			while (Input.busy) { Engine.Step(); }
			return true;
		}

		/// <summary>Drags the object by (dx, dy) screen units.</summary>
		public static bool Drag(string name, float dx, float dy)
		{
			var go = Find(name);
			if (go == null) { return false; }
			Input.Drag(go, go.transform.position + new Vector3(dx, dy));
			while (Input.busy) { Engine.Step(); }
			return true;
		}

		public static void Wait(float seconds) { Engine.Run(seconds); }

		public static string View()
		{
			var sb = new StringBuilder("-- " + Engine.SceneName);
			var mana = Manager;
			var live = Engine.Objects.Where(g => g.activeInHierarchy).ToList();
			if (mana != null)
			{
				sb.Append("  " + UI_Screen.ScreenName(mana.screen.now_screen));
				if (mana.up_screen.now_up != string.Empty) { sb.Append("  up: " + mana.up_screen.now_up); }
			}
			if (live.Select(g => g.GetComponent<UI_Fade.FadeSprite>()).Any(f => f != null && f.color.a > 0.5f)) { sb.Append("  (dark)"); }
			var labels = live.Select(g => g.GetComponent<UILabel>())
				.Where(l => l != null && l.text != string.Empty && l.color.a >= 0.5f && (mana == null || !mana.item.slots.Contains(l))).Select(l => l.text).ToList();
			var dials = live.Select(g => g.GetComponent<UI2DSprite>())
				.Where(s => s != null && s.sprite2D != null).Select(s => s.name + "=" + s.sprite2D.name).ToList();
			if (labels.Count > 0) { sb.Append("\n   shown: " + string.Join(" / ", labels)); }
			if (dials.Count > 0) { sb.Append("\n   dials: " + string.Join(" ", dials)); }
			if (mana != null && mana.item.item_state.Count > 0)
			{
				sb.Append("\n   items: " + string.Join(", ", mana.item.item_state.Select(s => s.EndsWith(UI_Item.Selected) ? UI_Item.BaseName(s) + "*" : s)));
			}
			var taps = Tappables().Where(g => mana == null || !mana.item.slots.Any(s => s.gameObject == g)).Select(g => g.name).Distinct();
			sb.Append("\n   tap: " + string.Join(", ", taps));
			return sb.ToString();
		}
	}
}
