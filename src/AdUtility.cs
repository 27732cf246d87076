/*
 * Decides whether ads show, which is true until the remove-ads flag is set, and whether the device
 * language is Japanese. PublicMethod forwards string joining to AdExtensions.
 */
using UnityEngine;

/// <summary>
/// 広告を出すかどうか、どの地域向けか
/// </summary>
public static class AdUtility
{
	/// <summary>
	/// 広告削除を購入していなければtrue
	/// </summary>
	public static bool IsAd
	{
		get { return !IAPExtention.GetRemoveAdsFlug(); }
	}

	/// <summary>
	/// 端末の言語が日本語ならtrue
	/// </summary>
	public static bool IsJapan
	{
		get { return Application.systemLanguage == SystemLanguage.Japanese; }
	}
}

public static class PublicMethod
{
	public static string StringBuild(params object[] parts)
	{
		return AdExtension.AdExtensions.StringBuild(parts);
	}
}
