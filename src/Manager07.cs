/*
 * Runs stage 07 of a tap-driven puzzle: tap, pickup, screen-change and back-button callbacks move
 * items through ItemGet/ItemUse, toggle scene objects and show dialog lines. Story steps chain
 * through counters: a handler sets one to 1, and the next BackBtnAction bumps it past 1 and runs
 * the follow-up, so each step waits for the player to close the current dialog. Booleans gate
 * later taps: the step must be on the floor before the shrine opens, and the rope must be cut
 * before the wall moves. The shrine puzzle keeps per-slot lists that are compared against a fixed
 * answer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Manager07 : GameManager
{
	[Header("St07変数")]
	[SerializeField]				private St07Obj st07;
	[SerializeField]				private St07UpObj st07up;
	[SerializeField]				private St07ColObj st07col;
	[SerializeField]				private St07TweenObj st07tween;

	private int opcnt = 0;
	private int amucnt = 0;
	/// <summary>
	/// Placing the amulet on the shrine sets this to 1, so the next back press hands out the four
	/// dish items once.
	/// </summary>
	private int shrineamucnt = 0;
	private int givecnt = 0;

	/// <summary>
	/// Makes the controls lock and the amulet animation run only on the first visit to screen 8.
	/// </summary>
	private bool isfirstscr08;
	private bool isfloorstep;
	private bool isdishok;
	private bool isamu;
	private bool istiecut;

	/// <summary>
	/// Holds the code of the offering in each of the four slots, with 0 for empty: offering1 is 3,
	/// offering2 is 4, offering3 is 1 and offering4 is 2. DishPut also uses code minus 1 as a
	/// graphic index.
	/// </summary>
	private List<int> dishes = new List<int>{ 0, 0, 0, 0 };
	/// <summary>
	/// Solved layout, in offering terms: slot 0 takes offering2 (4), slot 1 offering3 (1), slot 2
	/// offering1 (3) and slot 3 offering4 (2).
	/// </summary>
	private List<int> answers = new List<int>{ 4, 1, 3, 2 };
	/// <summary>
	/// Tells whether a slot is filled, so a tap places an offering or takes it back.
	/// </summary>
	private List<bool> dishputs = new List<bool>{ false, false, false, false };

	[Serializable]	public class St07Obj
	{
		public GameObject				itemstep					= null;
		public GameObject				stepuse						= null;
		public GameObject				amuletuse					= null;
		public GameObject				giveflower					= null;
		public Animator					amuletanima					= null;
	}

	[Serializable]	public class St07UpObj
	{
		public GameObject				stepuse						= null;
		public GameObject				amuletuse					= null;
		public GameObject				itemknife					= null;
		public GameObject				wallrope					= null;
		public GameObject				itemflower					= null;
		public GameObject				shrinedrawer				= null;
		public GameObject				dishbefore					= null;
		public GameObject				ropebefore					= null;
		public GameObject				misohuta					= null;
		public List<GameObject>			dish1						= null;
		public List<GameObject>			dish2						= null;
		public List<GameObject>			dish3						= null;
		public List<GameObject>			dish4						= null;
	}

	[Serializable]	public class St07ColObj
	{
		public GameObject				wallcol					= null;
		public Collider					flowercol				= null;
	}

	[Serializable]	public class St07TweenObj
	{
		public TweenAlpha				fox						= null;
		public TweenAlpha				wall1					= null;
		public TweenAlpha				wall2					= null;
	}

	protected override IEnumerator Start()
	{
		// Waits for the base setup to finish before the ui references below are used.
		yield return StartCoroutine(base.Start());

		//マップ移動とアクションボタンを、ゲーム開始時に非表示にするとバグるため（未設定のせいだと思われる）
		ui.tool.move.obj.SetActive(true);
		ui.tool.action.obj.SetActive(true);

		yield return new WaitForSeconds(0.01f);

		AudioController.PlayMusic("bgm");

		// Moves opcnt from 0 to 1 so that closing this opening dialog triggers the move to
		// Screen_04.
		opcnt++;
		UpscreenShow("Up_Text", "upscreen");
		TextShow("ステージ07セリフ", 0, true);
	}

	protected override void StageUpdate()
	{
		base.StageUpdate();
	}

	//動かした、タップした物をチェック(テスト用)
	protected override void Gimmic(Transform obj3d = null, Transform obj2d = null)
	{
		base.Gimmic(obj3d, obj2d);

		string name3d = string.Empty;
		string name2d = string.Empty;

		if (obj3d != null)
		{
			name3d = obj3d.name;
		}

		if (obj2d != null)
		{
			name2d = obj2d.name;
		}
	}

	public override void LocationEvent(int screen_num)
	{
		base.LocationEvent(screen_num);

		//stage01参照。
		//最初エリアにもどらないと開始しない理由は、一枚目はスクリーンエリアに入るのが初なので、
		//第二の画面を再度タップするとアクションで入る度に開始してしまうため。
		//8はエリア以外の画面

		if (opcnt == 2 && screen_num == 4)
		{
			opcnt++;						//同様に追加（初期値回避）
			UpscreenShow("Up_Text", "upscreen");
			TextShow("ステージ07セリフ", 8, true);
		}

		//祈るまで縛り
		if (isfirstscr08 == false && screen_num == 8)
		{
			// Hides the top and move tools and raises the blocker until AmuAnimaEnd restores them,
			// then swaps the placed amulet for the animated one.
			ui.tool.top.obj.SetActive(false);
			ui.tool.move.obj.SetActive(false);
			screen.blocker.SetActive(true);

			st07.amuletuse.SetActive(false);
			st07.amuletanima.gameObject.SetActive(true);
			st07.amuletanima.Play("move");

			isfirstscr08 = true;
		}
	}

	/// <summary>
	/// Undoes the lock that the first visit to screen 8 sets in LocationEvent.
	/// </summary>
	public void AmuAnimaEnd()
	{
		ui.tool.top.obj.SetActive(true);
		ui.tool.move.obj.SetActive(true);
		screen.blocker.SetActive(false);
	}

	public override void TapBtnAction(string text_gimmic = "")
	{
		base.TapBtnAction(text_gimmic);
	}

	public override void BackBtnAction()
	{
		base.BackBtnAction();

		//text見て順にやる
		//-----順に進める-----

		//スクショまわり-------------------------------------------------
		if (opcnt == 1)
		{
			opcnt++;						//追加
			LocationMove("Screen_04");	//追加
		}
		if (amucnt == 1)
		{
			amucnt++;
			UpscreenClose(true);
			UpscreenShow("Up_Text", "upscreen");
			TextShow("ステージ07セリフ", 11, true);
		}
		if (shrineamucnt == 1)
		{
			shrineamucnt++;
			ItemGet("item_64_dish1", false, false);
			ItemGet("item_64_dish2", false, false);
			ItemGet("item_64_dish3", false, false);
			ItemGet("item_64_dish4", false, true);

			// Hides the pre-dish shrine object once the four dishes are in the inventory.
			st07up.dishbefore.SetActive(false);

			UpscreenShow("Up_Dishes", "upscreen");
			TextShow("アイテムゲット時St07", 4, true);

		}

		// The else-if chain means a single back press advances givecnt by exactly one step.
		if (givecnt == 1)
		{
			givecnt++;
			UpscreenShow("Up_Text", "upscreen");
			TextShow("ステージ07セリフ", 39, true);
		}
		else if (givecnt == 2)
		{
			givecnt++;
			st07tween.fox.PlayForward();
			UpscreenShow("Up_Text", "upscreen");
			TextShow("ステージ07セリフ", 54, true);
		}
		else if (givecnt == 3)
		{
			givecnt++;
			StartCoroutine(StageClear());
		}

	}

	//StageBase.csに通常タップバックの設定がある
	//---スクリーンをタップ---
	public void OnUpItemDish()
	{
		TextShow("ステージ07セリフ", 20, true);
	}
	public void OnUpItemDishKome()
	{
		TextShow("ステージ07セリフ", 22, true);
	}
	public void OnUpItemDishWater()
	{
		TextShow("ステージ07セリフ", 24, true);
	}
	public void OnUpItemDishSalt()
	{
		TextShow("ステージ07セリフ", 26, true);
	}
	public void OnUpItemDishMiso()
	{
		TextShow("ステージ07セリフ", 28, true);
	}
	public void OnUpItemKnife()
	{
		TextShow("ステージ07セリフ", 34, true);
	}
	public void OnUpItemAmu()
	{
		TextShow("ステージ07セリフ", 52, true);
	}

	//---アイテムゲット時---
	public void OnItemAmulet()
	{
		amucnt++;
		ItemGet("item_64_amulet", false, true);
		st07.amuletanima.gameObject.SetActive(false);
		UpscreenShow("item_64_amulet", "upscreen");
		TextShow("アイテムゲット時St07", 0, true);
	}
	public void OnItemStep()
	{
		ItemGet("item_64_step", false, true);
		st07.itemstep.SetActive(false);
		UpscreenShow("item_64_step", "upscreen");
		TextShow("アイテムゲット時St07", 2, true);
	}

	//---常に見れるアイテム、ゲット済アイテム使用後---
	//言い伝え聞いて以下開放
	public void OnUpScr08FloorSt07()
	{
		// Needs the step's "_u" entry in item_state; placing it sets isfloorstep, which
		// OnScr08ShrineSt07 needs before it opens the shrine view.
		if (item.item_state.Contains("item_64_step_u"))
		{
			AudioController.Play("don");
			ItemUse("item_64_step");

			st07.stepuse.SetActive(true);
			st07up.stepuse.SetActive(true);

			UpscreenClose(true);

			isfloorstep = true;
		}
	}
	public void OnScr08ShrineSt07()
	{
		if (isfloorstep)
		{
			UpscreenShow("Up_Scr08_Shrine", "upscreen", true);

			// The dish hint shows only after the amulet is placed and before the dishes are
			// solved.
			if (isamu && isdishok == false)
			{
				TextShow("ステージ07セリフ", 30, true);
			}
		}
		else
		{
			UpscreenShow("Up_Text", "upscreen");
			TextShow("共通セリフ", 32, true);
		}
	}
	public void OnScr08UpShrineSt07()
	{
		// Placing the amulet sets isamu for the shrine hint and sets shrineamucnt to 1 for the
		// dish handout on the next back press.
		if (item.item_state.Contains("item_64_amulet_u"))
		{
			shrineamucnt++;
			AudioController.Play("pera");

			isamu = true;
			ItemUse("item_64_amulet");

			st07.amuletuse.SetActive(true);
			st07up.amuletuse.SetActive(true);

			TextShow("ステージ07セリフ", 14, true);
		}
	}
	public void OnUpKomeSt07()
	{
		// Each ingredient turns one plain dish into an offering: water for dish1, miso for dish2,
		// rice (kome) for dish3 and salt for dish4. Without that dish, a common line is shown;
		// water shows nothing.
		if (item.item_state.Contains("item_64_dish3_u"))
		{
			ItemUse("item_64_dish3");
			ItemGet("item_64_dish_offering3", false, true);
			UpscreenShow("item_64_dish_offering3", "upscreen");
			TextShow("アイテムゲット時St07", 6, true);
		}
		else
		{
			TextShow("共通セリフ", 24, true);
		}
	}
	public void OnUpSaltSt07()
	{
		if (item.item_state.Contains("item_64_dish4_u"))
		{
			ItemUse("item_64_dish4");
			ItemGet("item_64_dish_offering4", false, true);
			UpscreenShow("item_64_dish_offering4", "upscreen");
			TextShow("アイテムゲット時St07", 6, true);
		}
		else
		{
			TextShow("共通セリフ", 22, true);
		}
	}
	public void OnUpMisoHuta()
	{
		// Hides the miso lid; OnUpMisoSt07 does not check it.
		st07up.misohuta.SetActive(false);
	}
	public void OnUpMisoSt07()
	{
		if (item.item_state.Contains("item_64_dish2_u"))
		{
			ItemUse("item_64_dish2");
			ItemGet("item_64_dish_offering2", false, true);
			UpscreenShow("item_64_dish_offering2", "upscreen");
			TextShow("アイテムゲット時St07", 6, true);
		}
		else
		{
			TextShow("共通セリフ", 12, true);
		}
	}
	public void OnUpWaterSt07()
	{
		if (item.item_state.Contains("item_64_dish1_u"))
		{
			ItemUse("item_64_dish1");
			ItemGet("item_64_dish_offering1", false, true);
			UpscreenShow("item_64_dish_offering1", "upscreen");
			TextShow("アイテムゲット時St07", 6, true);
		}
	}
	/// <summary>
	/// num is the slot index 0 to 3, and all taps are ignored once isdishok is set. Tapping an
	/// empty slot places the first offering, from 1 to 4, whose "_u" entry is in item_state.
	/// Tapping a filled slot returns its offering to the inventory, clears the slot and hides its
	/// graphics. Example: num 0 with offering2 gives dishes[0] = 4, shows dish1[3], and matches
	/// answers[0].
	/// </summary>
	public void OnUpShrineScr08(int num)
	{
		//置いていなければ置き、置かれていれば回収する
		if (isdishok == false)
		{
			if (dishputs[num] == false)
			{
				#region 置く
				if (item.item_state.Contains("item_64_dish_offering1_u"))       //まず置いていないならば置く。
				{
					AudioController.Play("con_obj");
					ItemUse("item_64_dish_offering1");    //アイテム使用
					dishes[num] = 3;
					dishputs[num] = true;
					DishPut(num);
					DishCheck();
				}
				else if (item.item_state.Contains("item_64_dish_offering2_u"))
				{
					AudioController.Play("con_obj");
					ItemUse("item_64_dish_offering2");    //アイテム使用
					dishes[num] = 4;
					dishputs[num] = true;
					DishPut(num);
					DishCheck();
				}
				else if (item.item_state.Contains("item_64_dish_offering3_u"))
				{
					AudioController.Play("con_obj");
					ItemUse("item_64_dish_offering3");    //アイテム使用
					dishes[num] = 1;
					dishputs[num] = true;
					DishPut(num);
					DishCheck();
				}
				else if (item.item_state.Contains("item_64_dish_offering4_u"))
				{
					AudioController.Play("con_obj");
					ItemUse("item_64_dish_offering4");    //アイテム使用
					dishes[num] = 2;
					dishputs[num] = true;
					DishPut(num);
					DishCheck();
				}
				#endregion
			}
			else if (dishes[num] == 3)
			{
				ItemGet("item_64_dish_offering1", false, true);
				dishputs[num] = false;
				dishes[num] = 0;
				//お盆を回復して表示さらす
				DishRecovery(num);

			}
			else if (dishes[num] == 4)
			{
				ItemGet("item_64_dish_offering2", false, true);
				dishputs[num] = false;
				dishes[num] = 0;
				DishRecovery(num);
			}
			else if (dishes[num] == 1)
			{
				ItemGet("item_64_dish_offering3", false, true);
				dishputs[num] = false;
				dishes[num] = 0;
				DishRecovery(num);
			}
			else if (dishes[num] == 2)
			{
				ItemGet("item_64_dish_offering4", false, true);
				dishputs[num] = false;
				dishes[num] = 0;
				DishRecovery(num);
			}
		}
	}

	//特定パターン(答え)と一緒
	private void DishCheck()
	{
		// On a full match, sets isdishok so the slots freeze, locks the tools and the up-screen,
		// and starts IDishOk.
		if (dishes.ListEqual(answers))
		{
			isdishok = true;

			ui.tool.top.obj.SetActive(false);
			ui.tool.action.obj.SetActive(false);
			up_screen.allblocker.SetActive(true);

			StartCoroutine(IDishOk());
		}
	}

	//タイミング的にここに書く
	private IEnumerator IDishOk()
	{
		yield return new WaitForSeconds(0.8f);

		AudioController.Play("oshiire");
		st07up.shrinedrawer.SetActive(true);

		//お供え正解で操作可能にする
		ui.tool.top.obj.SetActive(true);
		ui.tool.action.obj.SetActive(true);
		up_screen.allblocker.SetActive(false);

		TextShow("ステージ07セリフ", 32, true);
	}

	private void DishPut(int num)
	{
		// num picks the slot's list and the stored code minus 1 picks the graphic, so code 3 in
		// slot 2 shows dish3[2]. dishes[num] must be set before this call, or the index is -1.
		switch (num)
		{
			case 0:
				st07up.dish1[dishes[num] - 1].SetActive(true);
				break;
			case 1:
				st07up.dish2[dishes[num] - 1].SetActive(true);
				break;
			case 2:
				st07up.dish3[dishes[num] - 1].SetActive(true);
				break;
			case 3:
				st07up.dish4[dishes[num] - 1].SetActive(true);
				break;

			default:
				break;
		}
	}
	private void DishRecovery(int num)
	{
		switch (num)
		{
			// Hides every graphic in the slot's list, whichever offering was shown.
			case 0:
				for (var i = 0; i < st07up.dish1.Count; i++)
				{
					st07up.dish1[i].SetActive(false);
				}
				break;
			case 1:
				for (var i = 0; i < st07up.dish2.Count; i++)
				{
					st07up.dish2[i].SetActive(false);
				}
				break;
			case 2:
				for (var i = 0; i < st07up.dish3.Count; i++)
				{
					st07up.dish3[i].SetActive(false);
				}
				break;
			case 3:
				for (var i = 0; i < st07up.dish4.Count; i++)
				{
					st07up.dish4[i].SetActive(false);
				}
				break;

			default:
				break;
		}
	}

	public void OnItemKnife()
	{
		ItemGet("item_64_knife", false, true);
		st07up.itemknife.SetActive(false);
		UpscreenShow("item_64_knife", "upscreen");
		TextShow("アイテムゲット時St07", 8, true);
	}
	public void OnUpWallScr06()
	{
		// Using the knife swaps the rope graphic, sets istiecut and turns on wallcol so the wall
		// tap becomes possible.
		if (item.item_state.Contains("item_64_knife_u"))
		{
			AudioController.Play("knife");
			ItemUse("item_64_knife");      //ナイフを使う
			st07up.ropebefore.SetActive(false);
			st07up.wallrope.SetActive(true);
			istiecut = true;

			st07col.wallcol.SetActive(true);
		}
		else
		{
			TextShow("ステージ07セリフ", 56, true);
		}
	}
	public void OnUpWallScr06St07After()
	{
		// Hides wallcol so the wall can't be tapped twice, locks the tools and plays both wall
		// tweens; WallEnd unlocks afterward.
		if (istiecut)
		{
			AudioController.Play("put");

			st07col.wallcol.SetActive(false);

			ui.tool.top.obj.SetActive(false);
			ui.tool.action.obj.SetActive(false);
			up_screen.allblocker.SetActive(true);

			st07tween.wall1.PlayForward();
			st07tween.wall2.PlayForward();
		}
		else
		{
			TextShow("共通セリフ", 18, true);
		}
	}
	public void WallEnd()
	{
		ui.tool.top.obj.SetActive(true);
		ui.tool.action.obj.SetActive(true);
		up_screen.allblocker.SetActive(false);

		// The flower collider turns on only here, so the flower can be picked only after the wall
		// has moved.
		st07col.flowercol.enabled = true;
		st07col.wallcol.SetActive(false);
	}

	public void OnItemFlower()
	{
		ItemGet("item_64_flower", false, true);
		st07up.itemflower.SetActive(false);
		UpscreenShow("item_64_flower", "upscreen");
		TextShow("アイテムゲット時St07", 10, true);
	}

	public void OnScr05ItemUse()
	{
		if (item.item_state.Contains("item_64_flower_u"))
		{
			AudioController.Play("put");

			// Sets givecnt to 1 so the following back presses run the rest of the gift and the
			// stage clear in BackBtnAction.
			givecnt++;
			ui.tool.top.obj.SetActive(false);
			ItemUse("item_64_flower");
			st07.giveflower.SetActive(true);
			UpscreenShow("Up_Text", "upscreen");
			TextShow("ステージ07セリフ", 36, true);
		}
	}
}
