/*
 * Shared ad-data types: a marker interface for ad asset classes, enums for banner position, banner
 * size and on/off switches, and a serializable reorderable list of strings.
 */
using Malee;

namespace AdDataExtension
{
	/// <summary>
	/// 広告データアセットの印
	/// </summary>
	public interface IAdData { }

	/// <summary>
	/// バナーの表示位置
	/// </summary>
	public enum BannerPoint
	{
		TOP_CENTER,
		BOTTOM_CENTER,
		MIDDLE_CENTER,
		BOTTOM_CENTER_HALF,
	}

	/// <summary>
	/// バナーのサイズ
	/// </summary>
	public enum BannerSize
	{
		SIZE_320x50,
		SIZE_300x250,
	}

	public enum SwitchType
	{
		OFF,
		ON,
	}
}

namespace AdData
{
	[System.Serializable]
	public class StringList : ReorderableArray<string>
	{
	}
}
