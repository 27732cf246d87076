/*
 * Keeps a stack of overlay panels and shows only the top one by name: Show pushes, Back pops one,
 * Close empties the stack, and each refresh sets now_up and toggles every panel.
 */
using System.Collections.Generic;

using UnityEngine;

/// 画面の上に出すアップ画面（拡大、アイテム、セリフ用）
public class UI_UpScreen : MonoBehaviour
{
	/// アップ画面も含めてすべてのタップを止める
	public GameObject allblocker;
	/// 表示中のアップ画面の名前、なければ空
	public string now_up = string.Empty;
	public List<GameObject> panels;
	
	/// 開いている順のアップ画面と、戻るボタンで閉じずに残るものかどうか
	readonly List<KeyValuePair<string, bool>> stack = new List<KeyValuePair<string, bool>>();
	
	/// 一番上のアップ画面が戻るボタンで残るもの（拡大画面）ならtrue
	public bool IsStay
	{
		get { return stack.Count > 0 && stack[stack.Count - 1].Value; }
	}
	
	/// 今のアップ画面の上に重ねて表示する
	public bool Show( string up_name, bool stay )
	{
		// An unknown name is logged and not pushed, so the stack holds only names found in panels.
		if(panels.Find( p => p.name == up_name ) == null)
		{
			Debug.LogWarning( "UpScreen not found: " + up_name );
			return false;
		}
		stack.Add( new KeyValuePair<string, bool>( up_name, stay ) );
		Refresh();
		return true;
	}
	
	/// 一番上を閉じて一つ前に戻る
	public void Back()
	{
		if(stack.Count > 0) stack.RemoveAt( stack.Count - 1 );
		Refresh();
	}
	
	public void Close()
	{
		stack.Clear();
		Refresh();
	}
	
	void Refresh()
	{
		// When the stack is empty, now_up is empty and every panel is hidden; panels that share a
		// name show together.
		now_up = stack.Count > 0 ? stack[stack.Count - 1].Key : string.Empty;
		foreach(var panel in panels)
		{
			panel.SetActive( panel.name == now_up );
		}
	}
}
