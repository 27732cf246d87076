/*
 * Keeps the held items as strings, marks at most one as selected with a "_u" suffix, and mirrors
 * them by index onto the label slots.
 */
using System.Collections.Generic;

using UnityEngine;

/// 持っているアイテムとアイテム欄
public class UI_Item : MonoBehaviour
{
	/// 選択中のアイテム
	public const string Selected = "_u";
	
	/// 持っているアイテム（選択中のものは名前+"_u"）
	public List<string> item_state = new List<string>();
	/// アイテム欄の枠
	public List<UILabel> slots;
	
	public static string BaseName( string state )
	{
		// Strips one trailing "_u", so "key_u" gives "key"; a name without it comes back
		// unchanged.
		return state.EndsWith( Selected ) ? state.Substring( 0, state.Length - Selected.Length ) : state;
	}
	
	public int IndexOf( string item_name )
	{
		return item_state.FindIndex( s => BaseName( s ) == item_name );
	}
	
	/// num番目だけを選択状態にする
	public void Select( int num )
	{
		for(int i = 0; i < item_state.Count; i++)
		{
			// A num outside 0..Count-1 leaves every item unselected.
			item_state[i] = BaseName( item_state[i] ) + (i == num ? Selected : string.Empty);
		}
		Refresh();
	}
	
	/// 持っているアイテムをアイテム欄に並べる
	public void Refresh()
	{
		if(slots == null) return;
		for(int i = 0; i < slots.Count; i++)
		{
			// Slots past the item count are hidden and emptied, and items past the slot count are
			// not shown.
			slots[i].gameObject.SetActive( i < item_state.Count );
			slots[i].text = i < item_state.Count ? item_state[i] : string.Empty;
		}
	}
}
