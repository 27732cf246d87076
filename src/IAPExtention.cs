using UnityEngine;

/// <summary>
/// 購入状態の読み出し
/// </summary>
public static class IAPExtention
{
	/// <summary>
	/// 広告削除（IAPConstans.ItemID_0001）の購入が保存されていればtrue
	/// </summary>
	public static bool GetRemoveAdsFlug()
	{
		return PlayerPrefs.GetInt(IAPConstans.ItemID_0001, 0) == 1;
	}
}
