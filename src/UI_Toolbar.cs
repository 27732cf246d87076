/*
 * Lays out and toggles the toolbar widgets of an NGUI screen. Init reads integer offsets from
 * Act.ActData and writes them into the anchor offsets of the top and bottom sprites, choosing
 * values by GameEngine.stage_num and DeviceInfo.IsTablet. If the remove-ads flag is already set,
 * it then lets IAPAfterToolBar overwrite those offsets with fixed ones. Init ends with every group
 * hidden, so callers then show groups and buttons through ChangeBtnMode, ChangeBtnAction and
 * ChangeBtnMove.
 */
using System;

using UnityEngine;

public class UI_Toolbar : MonoBehaviour
{
	public GameObject obj;
	public TopToolbar top;
	public BottomToolbar bottom;
	public BtnMove move;
	/// <summary>
	/// Covers that IAPAfterToolBar disables once ads are removed.
	/// </summary>
	public UI2DSprite topcover;
	public UI2DSprite btmcover;
	/// <summary>
	/// Re-anchored with the toolbars in IAPAfterToolBar.
	/// </summary>
	public UI2DSprite serifbg;
	public BtnAction action;

	
	/// <summary>
	/// Serializable so the nested references can be filled in the Unity Inspector.
	/// </summary>
	[Serializable]
	public struct TopToolbar
	{
		public GameObject obj;
		public GameObject menu;
		public GameObject hint;
		public GameObject location_frame;
		public UILabel location_label;
	}
	
	[Serializable]
	public struct BottomToolbar
	{
		public GameObject obj;
		public GameObject text_frame;
		public GameObject chara_frame;
	}
	
	[Serializable]
	public struct BtnMove
	{
		public GameObject obj;
		public GameObject btn_left;
		public GameObject btn_right;
		public GameObject btn_center;
	}
	
	[Serializable]
	public struct BtnAction
	{
		public GameObject obj;
		public GameObject btn_tap;
		public GameObject btn_back;
		public GameObject btn_close;
	}
	
	public void Init()
	{
		var ad_toolbar_top    = Act.ActData.GetInt("tool_top");
		var ad_toolbar_bottom = Act.ActData.GetInt("tool_bottom");
		
		var sp_t = top.obj.GetComponent<UI2DSprite>();
		var sp_b = bottom.obj.GetComponent<UI2DSprite>();
		var sp_m = move.obj.GetComponent<UI2DSprite>();
		var sp_a = action.obj.GetComponent<UI2DSprite>();
		
		// オープニングならここでゲームトゥールバーアンカー調整
		if(GameEngine.stage_num == -1) 
		{
			sp_t.topAnchor.absolute    =     0;
			sp_t.bottomAnchor.absolute = -92;
			sp_b.topAnchor.absolute    =   180;
			sp_b.bottomAnchor.absolute =     0;
		}
		else
		{
			if(!DeviceInfo.IsTablet)
			{
				// For example, tool_top = 10 gives top -10 and bottom -102, so the two edges stay
				// 92 apart whatever the offset.
				sp_t.topAnchor.absolute    = -1 * ad_toolbar_top;
				sp_t.bottomAnchor.absolute = -92  + -1 * ad_toolbar_top;
				
				// For example, tool_bottom = 20 gives top 100 and bottom 20, keeping an 80 gap.
				sp_b.topAnchor.absolute    =  80 +      ad_toolbar_bottom;
				sp_b.bottomAnchor.absolute =      1 *      ad_toolbar_bottom;
			}
			else if(DeviceInfo.IsTablet)
			{
				// Tablets read their own bottom offset and leave the top sprite's anchors as they
				// are.
				ad_toolbar_bottom = Act.ActData.GetInt("tool_bottom_ipad");
				
				sp_b.topAnchor.absolute    =  80 +      ad_toolbar_bottom;
				sp_b.bottomAnchor.absolute =      1 *      ad_toolbar_bottom;
			}
		}
		
		
		//広告削除をすでに購入しているなら
		if(IAPExtention.GetRemoveAdsFlug())
		{
			//広告削除後の調整
			IAPAfterToolBar();
		}
		
		// Everything starts hidden, including the text frame; nothing is shown until the Change
		// methods are called.
		top.obj   .SetActive( false );
		bottom.obj.SetActive( false );
		move.obj  .SetActive( false );
		action.obj.SetActive( false );
		
		bottom.text_frame.SetActive( false );
	}
	
	public void ChangeBtnMode( string mode )
	{
		// Any other mode string changes neither group.
		if(mode == "action")
		{
			move.obj.SetActive( false );
			action.obj.SetActive( true );
		}
		else if(mode == "move")
		{
			move.obj.SetActive( true );
			action.obj.SetActive( false );
		}
	}
	
	/// ボタン選択
	public void ChangeBtnAction( string btn_name )
	{
		// All three are hidden first, so an unknown name leaves none visible.
		action.btn_tap  .SetActive( false );
		action.btn_back .SetActive( false );
		action.btn_close.SetActive( false );
		if(btn_name == "tap") 
			action.btn_tap  .SetActive( true );
		else
		if(btn_name == "back")
			action.btn_back .SetActive( true );
		else
		if(btn_name == "close")
			action.btn_close.SetActive( true );
	}
	
	public void ChangeBtnMove( int screen_num, int stage_num )
	{
		// All three are cleared first, so any screen number without a case, such as 9, shows no
		// button.
		move.btn_left  .SetActive( false );
		move.btn_right .SetActive( false );
		move.btn_center.SetActive( false );
		
		switch (screen_num)
		{
			case 0:
				move.btn_left.SetActive( true );
				break;
			case 1:
				move.btn_right.SetActive( true );

				// Stage 1 gets only the right button on screen 1.
				if (stage_num != 1)
				{
					move.btn_left.SetActive(true);
				}

				break;
			case 2:
				move.btn_left.SetActive( true );
				move.btn_right.SetActive( true );
				break;
			case 3:
				move.btn_right.SetActive( true );
				// For example, screen 3 at stage 5 shows both buttons, while stage 4 shows only
				// the right one.
				if (stage_num > 4)
				{
					move.btn_left.SetActive( true );
				}
				break;
			case 4:
				move.btn_center.SetActive( true );
				break;
			case 5:
				move.btn_center.SetActive( true );
				break;
			case 6:
				move.btn_right.SetActive( true );
				break;
			case 7:
				move.btn_left.SetActive( true );
				break;
			case 8:
				move.btn_center.SetActive( true );
				break;
			case 10:
				move.btn_center.SetActive( true );
				break;
			case 11:
				move.btn_center.SetActive( true );
				break;
			default:
				break;
		}
	}
	
	public void ChangeLocationLabel( string name )
	{
		
	}
	
	/// 広告削除購入後のアイテム位置の調整
	public void IAPAfterToolBar()
	{
		var sp_t = top.obj.GetComponent<UI2DSprite>();
		var sp_b = bottom.obj.GetComponent<UI2DSprite>();
		var sp_m = move.obj.GetComponent<UI2DSprite>();
		var sp_a = action.obj.GetComponent<UI2DSprite>();
		
		// オープニングならここでゲームトゥールバーアンカー調整
		if(GameEngine.stage_num == -1) {
			sp_t.topAnchor.absolute    =     0;
			sp_t.bottomAnchor.absolute = -92;
			sp_b.topAnchor.absolute    =   180;
			sp_b.bottomAnchor.absolute =     0;
		} else {
	        // Outside the opening, these fixed offsets replace the ones Init computed from
	        // Act.ActData.
	        if(!DeviceInfo.IsTablet) {

				sp_t.topAnchor.absolute    =   -20;
				sp_t.bottomAnchor.absolute = -112;
				sp_b.topAnchor.absolute    =   130;
				sp_b.bottomAnchor.absolute =    50;
				
			} else if(DeviceInfo.IsTablet) {

				sp_b.topAnchor.absolute    =    80;
				sp_b.bottomAnchor.absolute =     0;
			}
		}
		
		// The mode is set to OnUpdate only around the explicit UpdateAnchors call, so the new
		// offsets take effect now, and is then restored to OnStart.
		sp_t.updateAnchors = UIRect.AnchorUpdate.OnUpdate;
		sp_t.UpdateAnchors();
		sp_t.updateAnchors = UIRect.AnchorUpdate.OnStart;
		sp_b.updateAnchors = UIRect.AnchorUpdate.OnUpdate;
		sp_b.UpdateAnchors();
		sp_b.updateAnchors = UIRect.AnchorUpdate.OnStart;

		serifbg.updateAnchors = UIRect.AnchorUpdate.OnUpdate;
		serifbg.UpdateAnchors();
		serifbg.updateAnchors = UIRect.AnchorUpdate.OnStart;
		
		// バナー広告削除購入後なら
		topcover.enabled = false;
		btmcover.enabled = false;
	}
	
}
