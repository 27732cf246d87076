/*
 * Enumerations for the interstitial and rewarded-video ad networks, the moments an interstitial
 * may be shown and the states a rewarded video reports. A delegate carries a network name, a state
 * and an optional failure reason.
 */
namespace AdExtension
{
	/// <summary>
	/// インステ広告のネットワーク
	/// </summary>
	public enum AdInsteType
	{
		Nend,
		NendFull,
		NendInsteMovie,
		GoodAd,
		Imobile,
		ImobileText,
		ImobileBig,
		UnityAds,
		Zucks,
		Five,
		Admob,
		Fluct,
		ImobileAdx,
	}

	/// <summary>
	/// インステを出す場面（復帰時、ステージセレクト）
	/// </summary>
	public enum AdInsteShowTiming
	{
		BACKGROUND,
		SELECT,
	}

	/// <summary>
	/// リワード動画のネットワーク
	/// </summary>
	public enum AdMovieType
	{
		Nend,
		Maio,
		Vungle,
		UnityAds,
	}

	public enum MovieState
	{
		LOAD_COMPLETE,
		PLAY,
		FINISH,
		CLOSE,
		SKIP,
		FAILD,
	}

	/// <summary>
	/// リワード動画の状態通知（aspname、状態、失敗時はその理由）
	/// </summary>
	public delegate void MovieEvent(string aspname, MovieState state, object reason = null);
}
