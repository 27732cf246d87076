/*
 * Global helpers: the static stage number, a tablet check from the screen's aspect ratio, an
 * element-by-element list comparison, and the server URL read from settings.
 */
using System.Collections.Generic;
using UnityEngine;

/// ゲーム全体の状態
public static class GameEngine
{
	/// 遊んでいるステージの番号（オープニングは-1）
	public static int stage_num = -1;
}

/// 端末の情報
public static class DeviceInfo
{
	/// 画面の長辺が短辺の1.5倍未満（4:3などのタブレットの形）ならtrue
	public static bool IsTablet
	{
		get
		{
			float longside = Mathf.Max(Screen.width, Screen.height);
			float shortside = Mathf.Min(Screen.width, Screen.height);
			// For 2048x1536, 2048 < 2304 gives true; for 1920x1080, 1920 < 1620 is false.
			return longside < shortside * 1.5f;
		}
	}
}

public static class MyExtention
{
	/// 数が同じで、同じ要素が同じ順に並んでいればtrue
	public static bool ListEqual<T>(this List<T> list, List<T> other)
	{
		if (list.Count != other.Count) return false;
		for (int i = 0; i < list.Count; i++) {
			if (!EqualityComparer<T>.Default.Equals(list[i], other[i])) return false;
		}
		return true;
	}
}

/// ゲームサーバー
public static class ServerExamination
{
	/// サーバーのアドレス（設定のserver_url）
	public static string BaseURL
	{
		get { return Act.ActData.GetString("server_url"); }
	}
}
