// The scenes that the code loads or a player starts, built as their Unity scene files would hold
// them. Stages are in StageNN.cs, on the common parts in StageScene.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using static Example.Build;

namespace Example
{
	public static class Scenes
	{
		public static readonly string[] SelectEntries = { "Stage01", "Stage02", "Stage03", "Stage04", "Stage05", "Stage06", "Stage07", "StageEnding" };

		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>
		{
			{ "Title", Title },
			{ "Openning", Openning },
			{ "StageSelect", StageSelect },
			{ "StageEnding", StageEnding },
			{ "Stage01", Stage01.Build },
			{ "Stage02", Stage02.Build },
			{ "Stage03", Stage03.Build },
			{ "Stage04", Stage04.Build },
			{ "Stage05", Stage05.Build },
			{ "Stage06", Stage06.Build },
			{ "Stage07", Stage07.Build },
		};

		public static void Build(string name)
		{
			Action build;
			if (scenes.TryGetValue(name, out build)) { build(); }
			else { Console.WriteLine("[scene] no scene named " + name); }
		}

		static GameObject Label(string name, GameObject parent, string text, bool active = true)
		{
			var go = Obj(name, parent, active);
			go.With<UILabel>().text = text;
			return go;
		}

		/// <summary>The black sprite over the whole screen that fades in and out.</summary>
		public static UI_Fade Fade(GameObject parent)
		{
			var fade = Obj("Fade", parent).With<UI_Fade>();
			fade.i_fade = Obj("FadeSprite", fade.gameObject).With<UI_Fade.FadeSprite>();
			return fade;
		}

		/// <summary>The title has no script in the project: only its two buttons.</summary>
		static void Title()
		{
			var root = Obj("Title");
			Label("Logo", root, "Snow Village");
			Tap("Start", root, () => SceneManager.LoadScene("Openning"));
			Tap("Select", root, () => SceneManager.LoadScene("StageSelect"));
		}

		static void Openning()
		{
			var root = Obj("Openning");
			var op = root.With<Openning>();
			op.fade = Fade(root);
			op.opscene = Enumerable.Range(0, 4).Select(i => Label("Scene" + i, root, "[background " + i + "]", i == 0)).ToList();
			var turn = Tween<TweenPosition>(op.opscene[1], 2.0f);
			turn.to = new Vector3(-200f, 0f);
			op.oplabel = Enumerable.Range(0, 13).Select(i => Label("Caption" + i, root, "caption " + i, false)).ToList();
			op.carsol = Label("Cursor", root, "(tap)", false);
			op.oldarm1 = Tween<TweenAlpha>(Obj("OldArm1", root), 1.0f);
			op.oldarm2 = Tween<TweenAlpha>(Obj("OldArm2", root), 1.0f);
			op.oldhead = Tween<TweenAlpha>(Obj("OldHead", root), 1.0f);
			op.boy3 = Tween<TweenAlpha>(Obj("Boy3", root), 1.0f);
			op.boy4 = Tween<TweenAlpha>(Obj("Boy4", root), 2.0f);
			op.boyfoot = Tween<TweenAlpha>(Obj("BoyFoot", root), 2.0f);
			op.ground = Tween<TweenAlpha>(Obj("Ground", root), 2.0f);
			op.fox4 = Tween<TweenAlpha>(Obj("Fox4", root), 1.0f);
			op.foxfoot = Tween<TweenAlpha>(Obj("FoxFoot", root), 1.0f);
			op.scrtap = Tap("ScreenTap", root, op.TapScreen, false);
		}

		/// <summary>Eight entries: stage i+1, unlocked by ClearStage i, and the ending last.</summary>
		static void StageSelect()
		{
			var root = Obj("StageSelect");
			var select = root.With<SelectManager>();
			select.fade = Fade(root);
			select.stobjs = new UI2DSprite[SelectEntries.Length];
			select.stagecols = new Collider2D[SelectEntries.Length];
			for (int i = 0; i < SelectEntries.Length; i++)
			{
				var entry = Tap(SelectEntries[i], root);
				entry.GetComponent<Tappable>().onTap.AddListener(() => select.OnStageBtn(entry));
				select.stagecols[i] = entry.GetComponent<Collider2D>();
				select.stagecols[i].enabled = false;
				select.stobjs[i] = entry.With<UI2DSprite>();
				select.stobjs[i].color = new Color(0.5f, 0.5f, 0.5f, 1f);
			}
			select.foot = Label("Foot", root, "(footprints)", false);
			Tap("Home", root, select.OnHomeBtn);
			Ads.StageSelect(root);
		}

		static void StageEnding()
		{
			var root = Obj("StageEnding");
			var result = root.With<Result>();
			result.fade = Fade(root);
			Label("End", root, "The End");
			result.cont = Label("Continue", root, "tap to go on");
			result.cont.GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 0f);
			result.cont.With<Collider2D>();
			var prompt = Tween<TweenAlpha>(result.cont, 1.0f);
			prompt.from = 0f;
			prompt.to = 1f;
			Tap("ScreenTap", root, result.OnHome);
			Tap("Share", root, result.OnLineFriends);
		}
	}
}
