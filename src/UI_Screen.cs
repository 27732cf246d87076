/*
 * Activates one stage screen object by its "Screen_NN" name and looks up arrow targets per screen
 * in an inspector table; ScreenMove sets now_screen, which MoveTarget reads.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

/// ステージの画面（Screen_00, Screen_01...）の切り替え
public class UI_Screen : MonoBehaviour
{
	/// 画面のタップを止める
	public GameObject blocker;
	/// 表示中の画面番号（シーンで最初の画面を設定）
	public int now_screen;
	public List<GameObject> screens;
	/// 画面ごとの移動先（矢印の先、-1は移動なし）
	public List<MoveData> moves;
	
	[Serializable]
	public class MoveData
	{
		public int screen;
		public int left   = -1;
		public int right  = -1;
		public int center = -1;
	}
	
	public static string ScreenName( int num )
	{
		// Pads to two digits, so 3 gives "Screen_03", while 120 gives "Screen_120".
		return "Screen_" + num.ToString( "00" );
	}
	
	/// 画面を移るだけ（矢印やイベントはGameManager.LocationMove）
	public void ScreenMove( string screen_name )
	{
		// The text after "Screen_" must parse as an int or int.Parse throws; "Screen_03" gives 3.
		now_screen = int.Parse( screen_name.Substring( "Screen_".Length ) );
		foreach(var obj in screens)
		{
			obj.SetActive( obj.name == screen_name );
		}
	}
	
	/// 今の画面から矢印（"left", "right", "center"）で行く画面、なければ-1
	public int MoveTarget( string arrow )
	{
		// Uses the first entry for this screen; a screen with no entry, or an unknown arrow, gives
		// -1.
		var data = moves.Find( m => m.screen == now_screen );
		if(data == null) return -1;
		if(arrow == "left")   return data.left;
		if(arrow == "right")  return data.right;
		if(arrow == "center") return data.center;
		return -1;
	}
}
