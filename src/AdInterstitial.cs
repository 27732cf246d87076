/*
 * Manages one persistent component that chooses, initializes and shows full-screen ads from
 * several networks for two slots, a focus slot (InsteType) and a stage-select slot
 * (SelectInsteType), plus one rewarded movie ad. Init reads mode strings from Act.ActData, maps
 * them to AdInsteType through AdTypeCheck, and runs network Init methods through InitException,
 * which turns failures into AdInitException messages of the form "name Init Exception". An init or
 * show failure removes that name from the comma list sub_inste, and SubInsteInit then takes the
 * first remaining network that initializes. Network Init methods add their teardown to
 * OnInsteDestroy, which OnDestroy runs, and IsExclusion, set after several shows, makes the next
 * Show call do nothing.
 */
using System;
using System.Linq;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

using AdExtension;
using AdData;

using NendUnityPlugin.AD;
using NendUnityPlugin.AD.FullBoard;
using NendUnityPlugin.AD.Video;
using NendUnityPlugin.Common;

using Imobile;
using Zucks;
using GoogleMobileAds.Api;

/// <summary>
/// The static properties read and write serialized fields on Instance rather than static fields, so
/// the chosen types live on the one component and are serialized with it. IsExclusion and ismovie,
/// by contrast, are true statics.
/// </summary>
public class AdInterstitial : Singleton<AdInterstitial>
{
	/// <summary>
	/// アドマスターデータ
	/// </summary>
	[SerializeField]
	AdMasterData masterdata;

	/// <summary>
	/// インステ広告タイプ
	/// </summary>
	[SerializeField, HideInInspector]
	AdInsteType instetype = AdInsteType.Nend;
	/// <summary>
	/// Type shown by FocusInsteShow. It starts as Nend and is replaced when its network fails to
	/// init or show.
	/// </summary>
	public static AdInsteType InsteType
	{
		get { return Instance.instetype; }
		private set { Instance.instetype = value; }
	}

	/// <summary>
	/// ステージセレクト広告タイプ
	/// </summary>
	[SerializeField, HideInInspector]
	AdInsteType selectinstetype = AdInsteType.Nend;
	/// <summary>
	/// Type shown by SelectInsteShow. AdSettingLoad sets it from stageselectfullmode, or to Fluct
	/// outside Japan.
	/// </summary>
	public static AdInsteType SelectInsteType
	{
		get { return Instance.selectinstetype; }
		private set { Instance.selectinstetype = value; }
	}

	/// <summary>
	/// アドマスターデータのデシリアライズ処理
	/// </summary>
	public static IEnumerator DataDeserialize()
	{
		// The enumerator is returned unstarted and does nothing until run with StartCoroutine, as
		// Awake does.
		return Instance.masterdata.IDataDeserialize();
	}

	/// <summary>
	/// インステ広告の除外フラグ
	/// </summary>
	public static bool IsExclusion { get; set; }

	/// <summary>
	/// インステ広告の終了処理
	/// </summary>
	event Action OnInsteDestroy;

	/// <summary>
	/// 最初に実行されます
	/// </summary>
	void Awake()
	{
		// A false result stops here, so only an instance that passes CheckInstance persists and
		// initializes ads.
		if (!CheckInstance()) { return; }

		// Init runs before the deserialization coroutine starts, so it reads masterdata as
		// serialized on the component. StartCoroutine then runs IDataDeserialize up to its first
		// yield within this same call.
		DontDestroyOnLoad(gameObject);
		Init();
		StartCoroutine(DataDeserialize());
	}

	/// <summary>
	/// 終了処理
	/// </summary>
	void OnDestroy()
	{
		// Runs every teardown handler that network Init methods added to OnInsteDestroy.
		InsteDestroy();
	}

	/// <summary>
	/// Set only by AdInit after a full setup, so a later Init just reloads the slot types.
	/// AdDisableInit leaves it false.
	/// </summary>
	bool isinit;

	/// <summary>
	/// Comma list of fallback network names with spaces removed, e.g. "nend, fluct" becomes
	/// "nend,fluct". InitInsteDelete removes failed names, and SubInsteInit reads the list in
	/// order.
	/// </summary>
	string sub_inste;

	/// <summary>
	/// 初期化処理
	/// </summary>
	public void Init()
	{
		// Re-read on every Init, so names removed after earlier failures come back.
		sub_inste = Act.ActData.GetString("sub_inste").Replace(" ", string.Empty);
		// On a repeat call only AdSettingLoad runs. No network object is created or loaded here,
		// and MovieInit does not run again.
		if (isinit)
		{
			AdSettingLoad();
			return;
		}

		// With ads off, only fixed defaults are set up and the mode settings read by AdSettingLoad
		// are ignored.
		if (!AdUtility.IsAd)
		{
			AdDisableInit();
			return;
		}

		AdInit();
	}

	/// <summary>
	/// 広告設定を行わない場合のInit作動メソッド
	/// </summary>
	void AdDisableInit()
	{
		// The movie ad is set up first, independently of the slot choice below.
		MovieInit();

		try
		{
			// Only InsteType is chosen here; SelectInsteType keeps its serialized value. A failure
			// falls back through sub_inste by way of InsteInitErr.
			if (AdUtility.IsJapan)
			{
				InsteType = AdInsteType.Nend;
				NendInsteInit();
			}
			else
			{
				InsteType = AdInsteType.Fluct;
				FluctInit();
			}
		}
		catch (AdInitException ex)
		{
			InsteType = InsteInitErr(ex);
		}
	}

	/// <summary>
	/// 初期化処理
	/// </summary>
	void AdInit()
	{
		// Order matters: AdSettingLoad picks both types before InsteInit initializes them, then
		// the movie ad is set up. isinit is set last, so an exception escaping any step leaves it
		// false.
		AdSettingLoad();
		InsteInit();
		MovieInit();
		isinit = true;
	}

	/// <summary>
	/// 広告設定を読み込む
	/// </summary>
	void AdSettingLoad()
	{
		// Japan uses interstitialmode and other regions use world_interstitialmode. Outside Japan
		// the stage-select slot is fixed to fluct.
		string instemode = Act.ActData.GetString("interstitialmode");
		if (!AdUtility.IsJapan)
		{
			instemode = Act.ActData.GetString("world_interstitialmode");
		}
		InsteType = AdTypeCheck(AdInsteShowTiming.BACKGROUND, instemode);

		string stagemode = Act.ActData.GetString("stageselectfullmode");
		if (!AdUtility.IsJapan)
		{
			stagemode = "fluct";
		}
		SelectInsteType = AdTypeCheck(AdInsteShowTiming.SELECT, stagemode);
	}

	/// <summary>
	/// 広告タイプのチェック
	/// </summary>
	/// <param name="mode"></param>
	/// <returns></returns>
	AdInsteType AdTypeCheck(AdInsteShowTiming timing, string mode)
	{
		// Matches mode exactly and case-sensitively. Any string not listed, including an empty one
		// or "Nend" in mixed case, yields Nend. Both "imobilebig" and "imobilefull" map to
		// ImobileBig.
		var instetype = AdInsteType.Nend;
		if (mode == "nend")
		{
			instetype = AdInsteType.Nend;
		}
		else if (mode == "nendfull")
		{
			instetype = AdInsteType.NendFull;
		}
		else if (mode == "nmovie")
		{
			instetype = AdInsteType.NendInsteMovie;
		}
		else if (mode == "goodad")
		{
			instetype = AdInsteType.GoodAd;
		}
		else if (mode == "imobile")
		{
			instetype = AdInsteType.Imobile;
		}
		else if (mode == "imobiletext")
		{
			instetype = AdInsteType.ImobileText;
		}
		else if (mode == "imobilebig" || mode == "imobilefull")
		{
			instetype = AdInsteType.ImobileBig;
		}
		else if (mode == "unityads")
		{
			instetype = AdInsteType.UnityAds;
		}
		else if (mode == "zucks")
		{
			instetype = AdInsteType.Zucks;
		}
		else if (mode == "five")
		{
			instetype = AdInsteType.Five;
		}
		else if (mode == "admob")
		{
			instetype = AdInsteType.Admob;
		}
		else if (mode == "fluct")
		{
			instetype = AdInsteType.Fluct;
		}
		else if (mode == "imobileadx")
		{
			instetype = AdInsteType.ImobileAdx;
		}
		else if (mode == "unityads")
		{
			instetype = AdInsteType.UnityAds;
		}

		return instetype;
	}

	/// <summary>
	/// インステ広告の初期化処理
	/// </summary>
	void InsteInit()
	{
		// The two slots are initialized separately, so a failure in one replaces only that slot's
		// type. If both slots name the same network, most Init methods find their object already
		// created on the second call and do not create it again.
		try
		{
			InsteTypeInit(InsteType);
		}
		catch (AdInitException ex)
		{
			InsteType = InsteInitErr(ex);
		}

		try
		{
			InsteTypeInit(SelectInsteType);
		}
		catch (AdInitException ex)
		{
			SelectInsteType = InsteInitErr(ex);
		}
	}

	/// <summary>
	/// インステ広告タイプのInitエラー処理
	/// </summary>
	AdInsteType InsteInitErr(AdInitException ex)
	{
		// エラーのタイプを名前で取得
		var aspname = ex.Message.Replace("Init Exception", string.Empty).Replace(" ", string.Empty);

		// エラーのあったインステを削除
		InitInsteDelete(aspname);
		LogWarning("AdInitException ASP Name: " + aspname);

		// The failed name is already gone from sub_inste, so SubInsteInit cannot pick it again.
		// Example: the message "zucks Init Exception" gives aspname "zucks".
		return SubInsteInit();
	}

	/// <summary>
	/// インステ広告タイプの初期化処理（指定）
	/// </summary>
	/// <param name="value"></param>
	void InsteTypeInit(AdInsteType value)
	{
		try
		{
			// Each case passes the same name that AdTypeCheck accepts, so the name in a thrown
			// message matches an entry in sub_inste. UnityAds has no case, so nothing is
			// initialized for it here.
			switch (value)
			{
				case AdInsteType.Nend:
					InitException("nend", NendInsteInit);
					break;

				case AdInsteType.NendFull:
					InitException("nendfull", NendFullInit);
					break;

				case AdInsteType.NendInsteMovie:
					InitException("nmovie", NendInsteMovieInit);
					break;

				case AdInsteType.Imobile:
					InitException("imobile", ImobileInsteInit);
					break;

				case AdInsteType.ImobileText:
					InitException("imobiletext", ImobileTextPopupInit);
					break;

				case AdInsteType.ImobileBig:
					InitException("imobilebig", ImobileFullScreenInit);
					break;

				case AdInsteType.Zucks:
					InitException("zucks", ZucksInit);
					break;

				case AdInsteType.GoodAd:
					InitException("goodad", GoodAdInit);
					break;

				case AdInsteType.Five:
					InitException("five", FiveAdInit);
					break;

				case AdInsteType.Admob:
					InitException("admob", AdmobInit);
					break;

				case AdInsteType.Fluct:
					InitException("fluct", FluctInit);
					break;

				case AdInsteType.ImobileAdx:
					InitException("imobileadx", ImobileAdxInit);
					break;
			}
		}
		catch (AdInitException ex)
		{
			// Rebuilds the message from the stripped name, so "fluct Init Exception" comes out
			// unchanged and callers can parse one stable format. The caught exception is kept as
			// the inner exception.
			var errname = ex.Message.Replace("Init Exception", string.Empty).Replace(" ", string.Empty);
			var message = string.Format("{0} Init Exception", errname);
			throw new AdInitException(message, ex);
		}
	}

	/// <summary>
	/// インステ広告の変更
	/// </summary>
	void InsteTypeChange(AdInsteType value)
	{
		// Used after a show failure. Both slots move to the same fallback, even when only one of
		// them used the failed network.
		InsteType = value;
		SelectInsteType = value;
	}

	/// <summary>
	/// インステ広告タイプの初期化処理（サブ）
	/// </summary>
	AdInsteType SubInsteInit()
	{
		// Nend is returned when the list is empty, or when no entry matches or initializes.
		var instetype = AdInsteType.Nend;

		string[] asps = sub_inste.Split(',');

		for (int i = 0; i < asps.Length; i++)
		{
			var aspname = asps[i];

			// Empty entries, such as one left by a trailing comma, are skipped.
			if (string.IsNullOrEmpty(aspname))
			{
				continue;
			}

			try
			{
				if (aspname == "nend")
				{
					InitException(aspname, NendInsteInit);
					instetype = AdInsteType.Nend;
					break;
				}
				else if (aspname == "nendfull")
				{
					InitException(aspname, NendFullInit);
					instetype = AdInsteType.NendFull;
					break;
				}
				else if (aspname == "nmovie")
				{
					InitException(aspname, NendInsteMovieInit);
					instetype = AdInsteType.NendInsteMovie;
					break;
				}
				else if (aspname == "imobile")
				{
					InitException(aspname, ImobileInsteInit);
					instetype = AdInsteType.Imobile;
					break;
				}
				else if (aspname == "imobiletext")
				{
					InitException(aspname, ImobileTextPopupInit);
					instetype = AdInsteType.ImobileText;
					break;
				}
				else if (aspname == "imobilebig" || aspname == "imobilefull")
				{
					InitException(aspname, ImobileFullScreenInit);
					instetype = AdInsteType.ImobileBig;
					break;
				}
				else if (aspname == "zucks")
				{
					InitException(aspname, ZucksInit);
					instetype = AdInsteType.Zucks;
					break;
				}
				else if (aspname == "goodad")
				{
					InitException(aspname, GoodAdInit);
					instetype = AdInsteType.GoodAd;
					break;
				}
				else if (aspname == "five")
				{
					InitException(aspname, FiveAdInit);
					instetype = AdInsteType.Five;
					break;
				}
				else if (aspname == "admob")
				{
					InitException(aspname, AdmobInit);
					instetype = AdInsteType.Admob;
					break;
				}
				else if (aspname == "fluct")
				{
					InitException(aspname, FluctInit);
					instetype = AdInsteType.Fluct;
					break;
				}
				else if (aspname == "imobileadx")
				{
					InitException(aspname, ImobileAdxInit);
					instetype = AdInsteType.ImobileAdx;
					break;
				}
				else if (aspname == "unityads")
				{
					// unityads is accepted without any init call.
					instetype = AdInsteType.UnityAds;
					break;
				}
			}
			catch (AdInitException ex)
			{
				var errname = ex.Message.Replace("Init Exception", string.Empty).Replace(" ", string.Empty);
				// Removal shrinks sub_inste, so the list is split again, and i = -1 restarts the
				// scan at index 0 after the loop's i++. Example: with "admob,fluct" and admob
				// failing, the list becomes "fluct" and the next pass tries fluct.
				InitInsteDelete(errname);

				asps = sub_inste.Split(',');
				LogWarning("AdInitException ASP Name: " + errname);
				LogWarning("AdInitException New InitInste: " + sub_inste);
				i = -1;
			}
		}

		Log("New InitInste: " + instetype);
		return instetype;
	}

	/// <summary>
	/// インステ広告InitASP削除
	/// </summary>
	/// <param name="aspnames"></param>
	void InitInsteDelete(params string[] aspnames)
	{
		// params lets one call drop several aliases together, as ImobileFullScreenInit does with
		// "imobilebig" and "imobilefull".
		for (int i = 0; i < aspnames.Length; i++)
		{
			// Removal empties each entry equal to the name, so "nendfull" stays when "nend" goes, then
			// collapses the doubled comma left behind. For example, "admob,fluct,zucks" minus "fluct"
			// gives "admob,,zucks", then "admob,zucks".
			sub_inste = string.Join(",", sub_inste.Split(',').Select(asp => asp == aspnames[i] ? string.Empty : asp));
			sub_inste = sub_inste.Replace(",,", ",");
		}

		// Trims commas left by removing the first or last entry. For example, "fluct,admob" minus
		// "fluct" gives ",admob" and then "admob".
		sub_inste = sub_inste.TrimStart(',').TrimEnd(',');
	}

	/// <summary>
	/// Init例外処理
	/// </summary>
	void InitException(string aspname, Action action)
	{
		// Logs "name Init", runs the action through ExceptionCheck, and rethrows an AdException as
		// an AdInitException with the message "name Init Exception". InsteInitErr, SubInsteInit
		// and MovieInit get the name back by stripping that suffix and the spaces.
		try
		{
			string loginit = string.Format("{0} Init", aspname);
			Log(loginit);

			action.ExceptionCheck();
		}
		catch (AdException ex)
		{
			var message = string.Format("{0} Init Exception", aspname);
			throw new AdInitException(message, ex);
		}
	}

	/// <summary>
	/// Show例外処理
	/// </summary>
	void ShowException(string aspname, Action action)
	{
		// Same pattern as InitException, but the message ends in "Show Exception", which Show and
		// MovieShow strip to find the network name. It returns normally only when nothing was
		// thrown, so code that follows it, such as setting IsExclusion, runs only after a
		// successful call.
		try
		{
			string logshow = string.Format("{0} Show", aspname);
			Log(logshow);

			action.ExceptionCheck();
		}
		catch (AdException ex)
		{
			var message = string.Format("{0} Show Exception", aspname);
			throw new AdShowException(message, ex);
		}
	}

	/// <summary>
	/// インステ広告の表示処理
	/// </summary>
	void Show(AdInsteType type)
	{
		// IsExclusion is a one-shot skip: the first Show after it is set clears it and shows
		// nothing. NendFullShow, NendInsteMovieShow, UnityAdsShow, NendMovieShow, MovieShow and
		// MoreAppShow set it.
		if (IsExclusion)
		{
			IsExclusion = false;
			return;
		}

		try
		{
			// Only AdShowException is caught. A type whose object was never created only logs an
			// Init Err warning and returns.
			switch (type)
			{
				case AdInsteType.Nend:
					NendInsteShow();
					break;

				case AdInsteType.NendFull:
					NendFullShow();
					break;

				case AdInsteType.NendInsteMovie:
					NendInsteMovieShow();
					break;

				case AdInsteType.Imobile:
					ImobileInsteShow();
					break;

				case AdInsteType.ImobileText:
					ImobileTextPopupShow();
					break;

				case AdInsteType.ImobileBig:
					ImobileFullScreenShow();
					break;

				case AdInsteType.Zucks:
					ZucksShow();
					break;

				case AdInsteType.GoodAd:
					GoodAdInsteShow();
					break;

				case AdInsteType.Five:
					FiveShow();
					break;

				case AdInsteType.Admob:
					AdmobShow();
					break;

				case AdInsteType.Fluct:
					FluctShow();
					break;

				case AdInsteType.ImobileAdx:
					ImobileAdxShow();
					break;

				case AdInsteType.UnityAds:
					UnityAdsShow();
					break;
			}
		}
		catch (AdShowException ex)
		{
			// エラーのタイプを名前で取得
			var aspname = ex.Message.Replace("Show Exception", string.Empty).Replace(" ", string.Empty);

			// The failing name leaves sub_inste, and then a fallback is initialized and assigned
			// to both slots.
			InitInsteDelete(aspname);
			LogWarning("AdShowException ASP Name: " + aspname);

			InsteTypeChange(SubInsteInit());
			LogWarning("AdInitException New InitInste: " + InsteType);
		}
	}

	/// <summary>
	/// フォーカスインステの表示処理
	/// </summary>
	public virtual void FocusInsteShow()
	{
		Show(InsteType);
	}

	/// <summary>
	/// セレクトインステの表示処理
	/// </summary>
	public virtual void SelectInsteShow()
	{
		Show(SelectInsteType);
	}

	[Obsolete("Old Method: New FocusInsteShow")]
	public virtual void InterstitialShow()
	{
		Show(InsteType);
	}

	[Obsolete("Old Method: New SelectInsteShow")]
	public virtual void StageSelectAdShow()
	{
		Show(SelectInsteType);
	}

	/// <summary>
	/// UnityMoreAppボタン押下時の広告再生
	/// </summary>
	public void MoreAppShow()
	{
		Log("AdInterstitial->MoreAppShow");
		// IsExclusion is set before the show, so the next Show call is skipped even if
		// UnityAdsShow returns false. An AdShowException from UnityAdsShow is not caught here and
		// reaches the caller.
		IsExclusion = true;
		UnityAdsShow();
	}

	/// <summary>
	/// インステ広告の終了処理
	/// </summary>
	void InsteDestroy()
	{
		// Handlers run once per OnDestroy; a handler that was added more than once runs that many
		// times.
		if (OnInsteDestroy != null) { OnInsteDestroy(); }
	}

	#region NendInste

	AdData.NendInsteData nendinstedata;

	/// <summary>
	/// Nendインステ広告です
	/// </summary>
	NendAdInterstitial_Custom nendinste;
	/// <summary>
	/// Spot id picked at load time, either the test id or the real one, and reused by
	/// NendInsteShow.
	/// </summary>
	string nendinste_spotid;

	/// <summary>
	/// nendインステ広告の初期化処理
	/// </summary>
	void NendInsteInit()
	{
		// The data is re-read on each call, but the ad object is created only once. It is parented
		// under this object, which survives scene loads, so the child survives with it.
		nendinstedata = masterdata.nenddata.Inste;

		if (nendinste == null)
		{
			nendinste = new GameObject().AddComponent<NendAdInterstitial_Custom>();
			nendinste.name = "NendAdInterstitial";
			nendinste.transform.parent = transform;
			// Handlers are attached before NendInsteLoad so that the result of the first load is
			// received.
			nendinste.AdLoaded += OnNendInsteFinishLoad;
			nendinste.AdShown += OnNendInsteShow;
			nendinste.AdClicked += OnNendInsteClick;
			NendInsteLoad();
		}
	}

	/// <summary>
	/// Nendインステのロード処理
	/// </summary>
	void NendInsteLoad()
	{
		if (nendinste == null) { return; }
		// Availability is ignored in test mode. Otherwise the name is removed from sub_inste, the
		// object is destroyed and the field nulled so a later NendInsteInit can recreate it, and
		// then AdInitException("nend") is thrown.
		if (!nendinstedata.IsAvailability && !nendinstedata.IsTestMode)
		{
			InitInsteDelete("nend");
			InitAvailabilityErrLog("NendInste");
			NendInsteDestroy();
			throw new AdInitException("nend");
		}

		string key = nendinstedata.ApiKey;
		nendinste_spotid = nendinstedata.SpotID;
		if (nendinstedata.IsTestMode)
		{
			Log("NendInste: TestMode");
			key = "NEND_TEST_INSTE_API_KEY";
			nendinste_spotid = "NEND_TEST_INSTE_SPOT_ID";
		}
		// Loads with either the test key pair or the configured pair, whichever was chosen above.
		nendinste.Load(key, nendinste_spotid);
	}

	void NendInsteShow()
	{
		if (nendinste == null)
		{
			LogWarning("AdInste----->NendInste Init Err");
		}
		else
		{
			// Passes the stored spot id so the show uses the same spot that was loaded.
			ShowException("nend", () => nendinste.Show(nendinste_spotid));
		}
	}

	/// <summary>
	/// Nendインステ広告の終了処理
	/// </summary>
	void NendInsteDestroy()
	{
		// Destroys the GameObject that holds the component. The field is nulled so the null checks
		// in Init and Show see that it is gone.
		Destroy(nendinste.gameObject);
		nendinste = null;
	}

	/// <summary>
	/// Nendインステ広告のロード完了イベントを受け取った場合に呼び出されます。
	/// </summary>
	/// <param name="sender">
	/// イベントの発信元
	/// </param>
	/// <param name="args">
	/// イベント引数。以下のプロパティが通知されます。
	/// • NendAdInterstitalStatusCode StatusCode
	/// </param>
	void OnNendInsteFinishLoad(object sender, NendAdInterstitialLoadEventArgs args)
	{
		// Request and download failures call NendInsteLoad again at once, so these failures retry
		// immediately. An invalid response type is only logged.
		switch (args.StatusCode)
		{
			case NendAdInterstitialStatusCode.SUCCESS:
				Log("nendインステ広告のロード完了イベントを受け取りました。");
				break;
			case NendAdInterstitialStatusCode.INVALID_RESPONSE_TYPE:
				LogWarning("不正なnendインステ広告タイプです。");
				break;
			case NendAdInterstitialStatusCode.FAILED_AD_REQUEST:
				LogWarning("nendインステ広告の抽選リクエストに失敗しました。");
				NendInsteLoad();
				break;
			case NendAdInterstitialStatusCode.FAILED_AD_DOWNLOAD:
				LogWarning("nendインステ広告のロードに失敗しました。");
				NendInsteLoad();
				break;
		}
	}

	/// <summary>
	/// nendインステ広告のクリックイベントを受け取った場合に呼び出されます。
	/// </summary>
	/// <param name="sender">イベントの発信元</param>
	/// <param name="args">
	/// イベント引数。以下のプロパティが通知されます。
	/// • NendAdInterstitaClickType ClickType
	/// </param>
	void OnNendInsteClick(object sender, NendAdInterstitialClickEventArgs args)
	{
		Log("nendインステ広告のクリックイベントを受け取りました。");
		switch (args.ClickType)
		{
			case NendAdInterstitialClickType.CLOSE:
				break;
			case NendAdInterstitialClickType.DOWNLOAD:
				break;
			case NendAdInterstitialClickType.INFORMATION:
				break;
		}
	}

	/// <summary>
	/// nendインステ広告の表示イベントを受け取った場合に呼び出されます。
	/// </summary>
	/// <param name="sender" > イベントの発信元 </param>
	/// <param name="args" >
	/// イベント引数。以下のプロパティが通知されます。
	/// • NendAdInterstitialShowResult ShowResult
	/// </param>
	void OnNendInsteShow(object sender, NendAdInterstitialShowEventArgs args)
	{
		Log("nendインステ広告の表示イベントを受け取りました。" + args.ShowResult);
		switch (args.ShowResult)
		{
			case NendAdInterstitialShowResult.AD_DOWNLOAD_INCOMPLETE:
				break;
			case NendAdInterstitialShowResult.AD_FREQUENCY_NOT_RECHABLE:
				break;
			case NendAdInterstitialShowResult.AD_LOAD_INCOMPLETE:
				break;
			case NendAdInterstitialShowResult.AD_REQUEST_INCOMPLETE:
				break;
			case NendAdInterstitialShowResult.AD_SHOW_ALREADY:
				break;
			case NendAdInterstitialShowResult.AD_SHOW_SUCCESS:
				break;
		}
	}

	#endregion NendInste

	#region NendFull

	// full
	AdData.NendInsteData nendfulldata;

	/// <summary>
	/// フルボード広告
	/// </summary>
	NendAdFullBoard nendfullboard;

	/// <summary>
	/// フルボード広告の初期化
	/// </summary>
	void NendFullInit()
	{
		nendfulldata = masterdata.nenddata.FullBoard;

		if (nendfullboard == null)
		{
			// When the ad is unavailable and test mode is off, nendfull is dropped from sub_inste
			// and the exception is thrown before any object is created.
			if (!nendfulldata.IsAvailability && !nendfulldata.IsTestMode)
			{
				InitInsteDelete("nendfull");
				InitAvailabilityErrLog("NendFull");
				throw new AdInitException("nendfull");
			}

			string key = nendfulldata.ApiKey;
			string spotid = nendfulldata.SpotID;
			if (nendfulldata.IsTestMode)
			{
				key = "NEND_TEST_FULLBOARD_API_KEY";
				spotid = "NEND_TEST_FULLBOARD_SPOT_ID";
				Log("NendFull: TestMode");
			}

			// If NewFullBoardAd returns null, no handler is attached and the method returns
			// normally.
			nendfullboard = NendAdFullBoard.NewFullBoardAd(spotid, key);
			
			if (nendfullboard != null)
			{
				//ロードする前に各種イベントハンドラを登録する。
				OnInsteDestroy += nendfullboard.Dispose;
				nendfullboard.AdLoaded += NendFullLoad;
				nendfullboard.AdFailedToLoad += NendFullFailed;
				nendfullboard.AdShown += NendFullShown;
				nendfullboard.AdClicked += NendFullClicked;
				nendfullboard.AdDismissed += NendFullDismissed;

				try
				{
					// An exception from Load becomes AdInitException("nendfull") after the name is
					// removed from sub_inste.
					nendfullboard.Load();
				}
				catch (Exception)
				{
					InitInsteDelete("nendfull");
					InitAvailabilityErrLog("NendFull");
					throw new AdInitException("nendfull");
				}
			}
		}
	}

	/// <summary>
	/// フルボード広告の表示
	/// </summary>
	void NendFullShow()
	{
		if (nendfullboard != null)
		{
			// IsExclusion is set only when Show did not throw, because ShowException rethrows
			// failures as AdShowException.
			ShowException("nendfull", nendfullboard.Show);
			IsExclusion = true;
		}
		else
		{
			LogWarning("AdInste----->NendFull Init Err");
		}
	}

	/// <summary>
	/// フール広告のロード完了を受け取った場合に呼び出されます。
	/// </summary>
	void NendFullLoad(NendAdFullBoard instance)
	{
		Log("nendフル広告のロード完了イベントを受け取りました。");
	}

	/// <summary>
	/// フールボード広告の読み込みに失敗した場合に呼び出されます。
	/// </summary>
	void NendFullFailed(NendAdFullBoard instance, NendAdFullBoard.FullBoardAdErrorType type)
	{
		LogWarning("nendフル広告のロードに失敗しました。\n" + type);
		// A failed load reloads at once through the stored field.
		nendfullboard.Load();
	}

	/// <summary>
	/// フルボード広告の表示に成功した場合に呼び出されます。
	/// </summary>
	void NendFullShown(NendAdFullBoard instance)
	{
	}

	/// <summary>
	/// フールボード広告のクリック時に呼び出されます。
	/// </summary>
	void NendFullClicked(NendAdFullBoard instance)
	{
	}

	/// <summary>
	/// フルボード広告が消えた時に呼び出されます。
	/// </summary>
	void NendFullDismissed(NendAdFullBoard instance)
	{
	}

	#endregion NendFull

	#region NendInsteMove

	AdData.NendInsteData nendinstemoviedata;

	/// <summary>
	/// nend動画インステ
	/// </summary>
	NendAdInterstitialVideo nendinstemovie;

	/// <summary>
	/// Nend動画インステ広告の初期化
	/// </summary>
	void NendInsteMovieInit()
	{
		nendinstemoviedata = masterdata.nenddata.InsteMovie;

		if (nendinstemovie == null)
		{
			// Same availability rule as the full board: test mode bypasses it, and otherwise
			// nmovie is removed before anything is created.
			if (!nendinstemoviedata.IsAvailability && !nendinstemoviedata.IsTestMode)
			{
				InitInsteDelete("nmovie");
				InitAvailabilityErrLog("NendInsteMovie");
				throw new AdInitException("nmovie");
			}

			string key = nendinstemoviedata.ApiKey;
			string spotid = nendinstemoviedata.SpotID;
			if (nendinstemoviedata.IsTestMode)
			{
				key = "NEND_TEST_INSTE_MOVIE_API_KEY";
				spotid = "NEND_TEST_INSTE_MOVIE_SPOT_ID";
				Log("NendInsteMovie: TestMode");
			}

			nendinstemovie = NendAdInterstitialVideo.NewVideoAd(spotid, key);

			// If NewVideoAd returns null, no handler is attached and the method returns normally.
			if (nendinstemovie != null)
			{
				//ロードする前に各種イベントハンドラを登録する。
				OnInsteDestroy += nendinstemovie.Release;
				nendinstemovie.AdLoaded += NendInsteMovieLoad;
				nendinstemovie.AdFailedToLoad += NendInsteMovieFailed;
				nendinstemovie.AdShown += NendInsteMovieShown;
				nendinstemovie.AdClicked += NendInsteMovieClicked;
				nendinstemovie.AdClosed += NendInsteMovieDismissed;

				//フルボード広告をフォールバックに設定する場合
				AdData.NendInsteData fallbackdata = masterdata.nenddata.FullBoard;
				// The full board is added as a fallback in test mode, using the test keys, and
				// otherwise only when the FullBoard data is marked available.
				string fullkey = fallbackdata.ApiKey;
				string fullid = fallbackdata.SpotID;
				if (nendinstemoviedata.IsTestMode)
				{
					fullkey = "NEND_TEST_FULLBOARD_API_KEY";
					fullid = "NEND_TEST_FULLBOARD_SPOT_ID";
					nendinstemovie.AddFallbackFullboard(fullid, fullkey);
				}
				else if (fallbackdata.IsAvailability)
				{
					nendinstemovie.AddFallbackFullboard(fullid, fullkey);
				}

				try
				{
					nendinstemovie.Load();
				}
				catch (Exception ex)
				{
					// The failed object is unsubscribed from OnInsteDestroy, released and nulled,
					// so a later NendInsteMovieInit can create a new one.
					OnInsteDestroy -= nendinstemovie.Release;
					nendinstemovie.Release();
					nendinstemovie = null;
					LogWarning(ex.Message);

					InitInsteDelete("nmovie");
					InitAvailabilityErrLog("NendInsteMovie");
					throw new AdInitException("nmovie");
				}
			}
		}
	}

	/// <summary>
	/// nend動画インステ広告の表示
	/// </summary>
	void NendInsteMovieShow()
	{
		if (nendinstemovie != null)
		{
			// Returns silently while no video is loaded, without setting IsExclusion.
			if (!nendinstemovie.IsLoaded()) { return; }
			ShowException("nmovie", nendinstemovie.Show);
			IsExclusion = true;
		}
		else
		{
			LogWarning("AdInste----->NendInsteMovie Init Err");
		}
	}

	/// <summary>
	/// 動画広告のロード完了を受け取った場合に呼び出されます。
	/// </summary>
	void NendInsteMovieLoad(NendAdVideo instance)
	{
		Log("NendInsteMovie広告のロード完了イベントを受け取りました。");
	}

	/// <summary>
	/// 動画広告の読み込みに失敗した場合に呼び出されます。
	/// </summary>
	void NendInsteMovieFailed(NendAdVideo instance, int errorcode)
	{
		// Codes 204, 400, 500 through 599, 600 and 603 give up on this network; 601, 602 and any
		// unlisted code reload. Example: 503 matches the guarded case and gives up, while 601
		// reloads.
		var isfailed = false;
		string failed = string.Empty;
		switch (errorcode)
		{
			case 204:
				failed = "配信広告なし";
				isfailed = true;
				break;
			case 400:
				failed = "不正なリクエスト";
				isfailed = true;
				break;

			// The guard covers 500 through 599; 600 is handled by its own case below.
			case int _ when errorcode >= 500 && errorcode < 600:
				failed = "サーバーエラー";
				isfailed = true;
				break;

			case 600:
				failed = "SDK内部エラー";
				isfailed = true;
				break;
			case 601:
				failed = "広告ダウンロード失敗";
				break;
			case 602:
				failed = "フルボード広告のフォールバック失敗";
				break;
			case 603:
				failed = "ネットワークが無効";
				isfailed = true;
				break;
		}
		LogWarning("NendInsteMovie広告のロードに失敗しました。\n" + errorcode + ": " + failed);

		if (isfailed)
		{
			nendinstemovie.Release();

			InitInsteDelete("nmovie");
			LogWarning("AdInitException ASP Name: nmovie");

			// Each slot currently using nend video is reassigned.
			if (InsteType == AdInsteType.NendInsteMovie)
			{
				// SubInsteInit scans sub_inste, which no longer contains nmovie. It is called
				// separately for each slot, so the scan runs twice when both slots used nmovie.
				InsteType = SubInsteInit();
			}
			if (SelectInsteType == AdInsteType.NendInsteMovie)
			{
				SelectInsteType = SubInsteInit();
			}
		}
		else
		{
			nendinstemovie.Load();
		}
	}

	/// <summary>
	/// 動画広告の表示に成功した場合に呼び出されます。
	/// </summary>
	void NendInsteMovieShown(NendAdVideo instance)
	{
	}

	/// <summary>
	/// 動画広告のクリック時に呼び出されます。
	/// </summary>
	void NendInsteMovieClicked(NendAdVideo instance)
	{
	}

	/// <summary>
	/// 動画広告が終了または消えた時に呼び出されます。
	/// </summary>
	void NendInsteMovieDismissed(NendAdVideo instance)
	{
		// After the video closes, it is released and a new one is created and loaded for the next
		// show. Unsubscribing first keeps OnInsteDestroy from releasing the old object a second
		// time.
		OnInsteDestroy -= nendinstemovie.Release;
		nendinstemovie.Release();
		nendinstemovie = null;

		NendInsteMovieInit();
	}

	#endregion NendInsteMove

	#region Imobile

	bool ImobileAvailability(AdData.ImobileData.InsteData instedata)
	{
		// Test mode skips both checks. Otherwise the shared imobiledata flag and the per-format
		// flag must both be true.
		if (instedata.IsTestMode) { return true; }
		return masterdata.imobiledata.IsAvailability && instedata.IsAvailability;
	}

	/// <summary>
	/// imobileインステ広告
	/// </summary>
	ImobileAdFullScreen imobile_inste;

	/// <summary>
	/// imobileインステ広告の初期化処理
	/// </summary>
	void ImobileInsteInit()
	{
		var data = masterdata.imobiledata;
		// Skipped when masterdata.imobiledata is null. The method then returns without an error
		// and imobile_inste stays null, so ImobileInsteShow only logs a warning.
		if (imobile_inste == null && data != null)
		{
			if (!ImobileAvailability(data.Inste))
			{
				InitInsteDelete("imobile");
				InitAvailabilityErrLog("ImobileInste");
				throw new AdInitException("imobile");
			}

			imobile_inste = new GameObject("ImobileInste").AddComponent<ImobileAdFullScreen>();
			imobile_inste.transform.parent = this.transform;

			try
			{
				imobile_inste.Init(data, data.Inste);
				// The lambda reads the imobile_inste field when it runs, not when it is added.
				OnInsteDestroy += () => ImobileInsteDestroy(imobile_inste);
			}
			catch (Exception)
			{
				// On a failed Init the GameObject is destroyed, and AdInitException("imobile")
				// replaces the original exception.
				ImobileInsteDestroy(imobile_inste);
				InitInsteDelete("imobile");
				throw new AdInitException("imobile");
			}
		}
	}

	/// <summary>
	/// imobileインステ広告の表示
	/// </summary>
	void ImobileInsteShow()
	{
		if (imobile_inste == null)
		{
			LogWarning("AdInste----->ImobileInste Init Err");
		}
		else
		{
			ShowException("imobile", imobile_inste.Show);
		}
	}

	/// <summary>
	/// imobileインステ広告の終了処理
	/// </summary>
	void ImobileInsteDestroy(ImobileAdFullScreen fullscreen)
	{
		if (fullscreen != null)
		{
			if (fullscreen.gameObject != null)
			{
				Destroy(fullscreen.gameObject);
			}
			fullscreen = null;
		}
	}

	// fullscreen -------------

	/// <summary>
	/// imobileインステ広告（全画面）
	/// </summary>
	ImobileAdFullScreen imobile_fullscreen;

	/// <summary>
	/// imobileインステ広告の初期化処理
	/// </summary>
	void ImobileFullScreenInit()
	{
		var data = masterdata.imobiledata;
		if (imobile_fullscreen == null && data != null)
		{
			// Both aliases are removed because AdTypeCheck and SubInsteInit map each of them to
			// ImobileBig. The exception carries the name imobilebig.
			if (!ImobileAvailability(data.FullScreen))
			{
				InitInsteDelete("imobilebig", "imobilefull");
				InitAvailabilityErrLog("ImobileFull");
				throw new AdInitException("imobilebig");
			}

			imobile_fullscreen = new GameObject("ImobileFullscreen").AddComponent<ImobileAdFullScreen>();
			imobile_fullscreen.transform.parent = this.transform;

			try
			{
				imobile_fullscreen.Init(data, data.FullScreen);
				// Same late read of the field as for imobile_inste.
				OnInsteDestroy += () => ImobileInsteDestroy(imobile_fullscreen);
			}
			catch (Exception)
			{
				ImobileInsteDestroy(imobile_fullscreen);
				InitInsteDelete("imobilebig", "imobilefull");
				throw new AdInitException("imobilebig");
			}
		}
	}

	/// <summary>
	/// imobileインステ広告の表示
	/// </summary>
	void ImobileFullScreenShow()
	{
		if (imobile_fullscreen == null)
		{
			LogWarning("AdInste----->ImobileBig Init Err");
		}
		else
		{
			ShowException("imobilebig", imobile_fullscreen.Show);
		}
	}

	// textpopup -----------

	/// <summary>
	/// imobileインステ広告（テキストポップアップ）
	/// </summary>
	ImobileAdFullScreen imobile_text;

	/// <summary>
	/// imobileインステ広告の初期化処理
	/// </summary>
	void ImobileTextPopupInit()
	{
		var data = masterdata.imobiledata;
		if (imobile_text == null && data != null)
		{
			// Uses the Text settings with the same availability rule and the same teardown pattern
			// as the other two imobile formats.
			if (!ImobileAvailability(data.Text))
			{
				InitInsteDelete("imobiletext");
				InitAvailabilityErrLog("ImobileText");
				throw new AdInitException("imobiletext");
			}

			imobile_text = new GameObject("ImobileText").AddComponent<ImobileAdFullScreen>();
			imobile_text.transform.parent = this.transform;

			try
			{
				imobile_text.Init(data, data.Text);
				OnInsteDestroy += () => ImobileInsteDestroy(imobile_text);
			}
			catch (Exception)
			{
				ImobileInsteDestroy(imobile_text);
				InitInsteDelete("imobiletext");
				throw new AdInitException("imobiletext");
			}
		}
	}

	/// <summary>
	/// imobileインステ広告の表示
	/// </summary>
	void ImobileTextPopupShow()
	{
		if (imobile_text == null)
		{
			LogWarning("AdInste----->ImobileTextPop Init Err");
		}
		else
		{
			ShowException("imobiletext", imobile_text.Show);
		}
	}

	/// <summary>
	/// imbileインステの終了処理
	/// </summary>
	void ImobileDestroy()
	{
		// Tears down all three imobile formats through the same helper, which skips null fields.
		ImobileInsteDestroy(imobile_inste);
		ImobileInsteDestroy(imobile_fullscreen);
		ImobileInsteDestroy(imobile_text);
	}

	#endregion Imobile

	#region Zucks

	/// <summary>
	/// Zucksインステ
	/// </summary>
	ZucksAdInterstitial zucks_inter;

	/// <summary>
	/// Zucksインステの初期化
	/// </summary>
	void ZucksInit()
	{
		// Unlike imobile, only data.Inste.IsAvailability is checked, and test mode gives no
		// bypass.
		var data = masterdata.zucksdata;
		if (zucks_inter == null && data != null)
		{
			if (!data.Inste.IsAvailability)
			{
				InitInsteDelete("zucks");
				InitAvailabilityErrLog("ZucksInste");
				throw new AdInitException("zucks");
			}

			// ZucksDestroy is subscribed before the object exists. It checks zucks_inter for null
			// before destroying anything.
			OnInsteDestroy += ZucksDestroy;
			zucks_inter = new GameObject("ZucksAdInterstitial").AddComponent<ZucksAdInterstitial>();
			zucks_inter.transform.parent = this.transform;

			try
			{
				zucks_inter.Init(data.Inste);
			}
			catch (Exception ex)
			{
				// The original exception is logged before it is replaced by
				// AdInitException("zucks").
				Debug.LogException(ex);
				ZucksDestroy();
				throw new AdInitException("zucks");
			}
		}
	}

	/// <summary>
	/// Zucksインステの表示
	/// </summary>
	void ZucksShow()
	{
		if (zucks_inter == null)
		{
			LogWarning("AdInste----->Zucks Init Err");
		}
		else
		{
			ShowException("zucks", zucks_inter.Show);
		}
	}

	/// <summary>
	/// Zucksインステ広告の終了処理
	/// </summary>
	void ZucksDestroy()
	{
		if (zucks_inter != null)
		{
			if (zucks_inter.gameObject != null)
			{
				Destroy(zucks_inter.gameObject);
			}
		}
	}

	#endregion Zucks

	#region GoogleAds

	/// <summary>
	/// Holds at most one InterstitialAd per network name; the keys are "admob", "fluct" and
	/// "imobileadx".
	/// </summary>
	Dictionary<string, InterstitialAd> googleinstes = new Dictionary<string, InterstitialAd>();
	/// <summary>
	/// Returns an empty string for any other type, and that string matches no stored key.
	/// </summary>
	string GetGoogleAdsAspName(AdInsteType instetype)
	{
		var aspname = string.Empty;
		if (instetype == AdInsteType.Admob)
		{
			aspname = "admob";
		}
		else if (instetype == AdInsteType.Fluct)
		{
			aspname = "fluct";
		}
		else if (instetype == AdInsteType.ImobileAdx)
		{
			aspname = "imobileadx";
		}
		return aspname;
	}

	/// <summary>
	/// 初期化処理
	/// </summary>
	void GoogleAdsInit(AdInsteType instetype)
	{
		// admobdata is the default; Fluct and ImobileAdx select their own data.
		var data = masterdata.admobdata;
		if (instetype == AdInsteType.Fluct) { data = masterdata.fluctdata; }
		else if (instetype == AdInsteType.ImobileAdx) { data = masterdata.imobileadxdata; }

		var aspname = GetGoogleAdsAspName(instetype);
		
		// An existing entry for this network is kept, as the other networks' Init keep theirs. Only
		// missing data lands in the else branch, which throws and removes the name from sub_inste.
		// GoogleAdsHandleAdClosed removes the stored entry first to load a fresh one.
		if (!googleinstes.ContainsKey(aspname) && data != null)
		{
			if (!data.Inste.IsAvailability)
			{
				InitInsteDelete(aspname);
				// The logged name is the title-cased network name followed by " Inste".
				string name = PublicMethod.StringBuild(aspname.ToTitleCase(), " Inste");
				InitAvailabilityErrLog(name);
				throw new AdInitException(aspname);
			}

			// GoogleAdsDestroy is added each time a new ad is created, so OnInsteDestroy may hold
			// it several times. The extra calls find the dictionary empty and do nothing.
			OnInsteDestroy += GoogleAdsDestroy;
			var devicedata = masterdata.googletestdevicedata;

			var inste = new InterstitialAd(data.Inste.UnitID);
			if (inste != null)
			{
				inste.OnAdLoaded += GoogleAdsHandleAdLoaded;
				inste.OnAdFailedToLoad += GoogleAdsHandleAdFailedToLoad;
				inste.OnAdOpening += GoogleAdsHandleAdOpened;
				inste.OnAdClosed += GoogleAdsHandleAdClosed;
				inste.OnAdLeavingApplication += GoogleAdsHandleAdLeftApplication;

				AdRequest.Builder adReq = new AdRequest.Builder();
				// Each device entry in test mode is registered as a test device on this request.
				for (int i = 0; i < devicedata.Count; i++)
				{
					if (devicedata[i].IsTestMode) { adReq.AddTestDevice(devicedata[i].DeviceID); }
				}

				try
				{
					inste.LoadAd(adReq.Build());

					// The key is checked again after LoadAd. If an entry exists by now, the new ad
					// is destroyed and the stored one is kept.
					if (!googleinstes.ContainsKey(aspname))
					{
						googleinstes.Add(aspname, inste);
					}
					else
					{
						inste.Destroy();
					}

					Log("Init Inste " + aspname);
				}
				catch (Exception)
				{
					InitInsteDelete(aspname);
					throw new AdInitException(aspname);
				}
			}
		}
		else if (data == null)
		{
			var init_err = string.Format("{0} Init Err", aspname);
			Log(init_err);
			InitInsteDelete(aspname);
			throw new AdInitException(aspname);
		}
	}

	/// <summary>
	/// Init作動時Show使用時イベント
	/// </summary>
	void GoogleAdsLoad(AdInsteType instetype)
	{
		// Types other than the three Google ones are ignored, so calling this for both slots
		// re-inits only the slots that use a Google network.
		if (instetype == AdInsteType.Admob)
		{
			AdmobInit();
		}
		else if (instetype == AdInsteType.Fluct)
		{
			FluctInit();
		}
		else if (instetype == AdInsteType.ImobileAdx)
		{
			ImobileAdxInit();
		}
	}

	/// <summary>
	/// ロード完了時イベント
	/// </summary>
	void GoogleAdsHandleAdLoaded(object sender, EventArgs args)
	{
		Debug.Log("GoogleAds->" + sender);
		Log("GoogleAds->インタースティシャルのロード完了");
	}

	/// <summary>
	/// ロード失敗時イベント
	/// </summary>
	void GoogleAdsHandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		Log("GoogleAds->インタースティシャルロード失敗" + args.Message);
		// Destroys every stored Google ad, not only the one that failed, and then re-inits the
		// networks that either slot uses.
		GoogleAdsDestroy();
		GoogleAdsLoad(InsteType);
		GoogleAdsLoad(SelectInsteType);
	}

	/// <summary>
	/// クリック時イベント
	/// </summary>
	void GoogleAdsHandleAdOpened(object sender, EventArgs args)
	{
		Log("GoogleAds->インタースティシャルがクリックされました");
	}

	/// <summary>
	/// バック時イベント
	/// </summary>
	void GoogleAdsHandleAdClosed(object sender, EventArgs args)
	{
		Log("GoogleAds->アプリケーション戻ってきました");
		// googleads_show, set by GoogleAdsShow, tells which network's ad was closed. It is cleared
		// at the end, so a second close event does nothing beyond logging.
		if (googleinstes.ContainsKey(googleads_show))
		{
			googleinstes[googleads_show].Destroy();
			googleinstes.Remove(googleads_show);
		}

		// Only the three Google names trigger a reload.
		if (googleads_show == "admob") { AdmobInit(); }
		else if (googleads_show == "fluct") { FluctInit(); }
		else if (googleads_show == "imobileadx") { ImobileAdxInit(); }

		googleads_show = string.Empty;
	}

	/// <summary>
	/// アプリ終了時イベント
	/// </summary>
	void GoogleAdsHandleAdLeftApplication(object sender, EventArgs args)
	{
		Log("GoogleAds->アプリケーションを中断しました");
	}

	string googleads_show;
	/// <summary>
	/// アドマブインステの表示
	/// </summary>
	void GoogleAdsShow(AdInsteType instetype)
	{
		// The name is stored before the presence check, so it is set even when the show is
		// skipped.
		googleads_show = GetGoogleAdsAspName(instetype);

		if (!googleinstes.ContainsKey(googleads_show))
		{
			var errshow = string.Format("AdInste----->{0} Init Err", googleads_show);
			LogWarning(errshow);
			return;
		}
		ShowException(googleads_show, googleinstes[googleads_show].Show);
	}

	/// <summary>
	/// 終了処理
	/// </summary>
	void GoogleAdsDestroy()
	{
		if (googleinstes.Count > 0)
		{
			// A copy of the entries is iterated, so every ad is destroyed before Clear empties the
			// dictionary.
			var list = googleinstes.ToList();
			for (int i = 0; i < list.Count; i++)
			{
				list[i].Value.Destroy();
			}
			googleinstes.Clear();
		}
	}

	// admob -------
	/// <summary>
	/// アドマブインステキューブの初期化
	/// </summary>
	void AdmobInit()
	{
		GoogleAdsInit(AdInsteType.Admob);
	}

	/// <summary>
	/// アドマブインステキューブの表示
	/// </summary>
	void AdmobShow()
	{
		GoogleAdsShow(AdInsteType.Admob);
	}


	// fluct -------
	/// <summary>
	/// フラックスインステラの初期化
	/// </summary>
	void FluctInit()
	{
		GoogleAdsInit(AdInsteType.Fluct);
	}

	/// <summary>
	/// フラックスインステラの表示
	/// </summary>
	void FluctShow()
	{
		GoogleAdsShow(AdInsteType.Fluct);
	}

	// imobileadx -------
	/// <summary>
	/// imobileアドエックスインステの初期化
	/// </summary>
	void ImobileAdxInit()
	{
		GoogleAdsInit(AdInsteType.ImobileAdx);
	}

	/// <summary>
	/// imobileアドエックスインステの表示
	/// </summary>
	void ImobileAdxShow()
	{
		GoogleAdsShow(AdInsteType.ImobileAdx);
	}
	#endregion GoogleAds

	#region GoodAd

	/// <summary>
	/// 動画広告「goodad」です
	/// </summary>
	GoodAdPlugin goodad;

	/// <summary>
	/// 動画広告「goodad」の初期化処理
	/// </summary>
	void GoodAdInit()
	{
		// There is no availability check. The object is created only once, and GoodAdDestroy is
		// added before the object exists.
		if (goodad == null)
		{
			OnInsteDestroy += GoodAdDestroy;

			goodad = new GameObject("GooadAdInste").AddComponent<GoodAdPlugin>();
			goodad.transform.parent = this.transform;
			goodad.OnMoviePlay += PlayGoodAdMovie;
			goodad.OnMovieEnd += EndedGoodAdMovie;
			goodad.OnMovieFaild += ReturnNoAd;
			goodad.Init();
		}
	}

	void GoodAdInsteShow()
	{
		if (goodad == null)
		{
			LogWarning("AdInste----->GoodAd Init Err");
		}
		else
		{
			ShowException("goodad", goodad.Show);
		}
	}

	/// <summary>
	/// 動画が流れてる時の処理です
	/// </summary>
	void PlayGoodAdMovie()
	{
		Log("GoodAd動画再生");
	}

	/// <summary>
	/// 動画終了時ないから、コンテンツ再開
	/// </summary>
	void EndedGoodAdMovie()
	{
		Log("GoodAd動画終了");
	}

	/// <summary>
	/// 広告取得失敗
	/// </summary>
	void ReturnNoAd()
	{
		Log("GoodAd広告の取得に失敗しました");
	}

	/// <summary>
	/// goodadの破棄処理
	/// </summary>
	void GoodAdDestroy()
	{
		if (goodad != null)
		{
			if (goodad.gameObject != null)
			{
				Destroy(goodad.gameObject);
			}
		}
	}

	#endregion GoodAd

	#region FiveAd

	void FiveAdInit() { }

	/// <summary>
	/// 上部バナーの表示指示
	/// </summary>
	/// <param name="adtag">広告枠のタグを指定します</param>
	public void FiveRectanShow(string adtag)
	{
		Log("AdInste----->FiveRectan Show");
	}

	/// <summary>
	/// 上部バナーの非表示指示
	/// </summary>
	public void FiveRectanHide()
	{
		Log("AdInste----->FiveRectan Hide");
	}

	void FiveShow() { }

	#endregion FiveAd

	#region Movie

	/// <summary>
	/// リワードのタイプ
	/// </summary>
	[SerializeField, HideInInspector]
	AdMovieType movietype;
	public static AdMovieType MovieType
	{
		get { return Instance.movietype; }
		private set { Instance.movietype = value; }
	}

	/// <summary>
	/// リワード広告の初期化処理
	/// </summary>
	void MovieInit()
	{
		// Nend is the default for an unlisted or empty moviemode.
		MovieType = AdMovieType.Nend;

		string moviemode = Act.ActData.GetString("moviemode");
		
		if (moviemode == "maio") { MovieType = AdMovieType.Maio; }
		else if (moviemode == "vungle") { MovieType = AdMovieType.Vungle; }
		else if (moviemode == "nend") { MovieType = AdMovieType.Nend; }
		else if (moviemode == "unityads") { MovieType = AdMovieType.UnityAds; }

		// MovieShow saves movie_exception after a show failure. PlayerPrefs keeps it across
		// launches, so UnityAds is used from then on.
		if (PlayerPrefs.GetInt("movie_exception") == 1)
		{
			MovieType = AdMovieType.UnityAds;
		}

		Log("MovieType->" + MovieType);

		try
		{
			// UnityAds has no case here, because it only needs UnityAdsInit, which runs after the
			// switch and the fallbacks.
			switch (MovieType)
			{
				case AdMovieType.Nend:
					InitException("nend", NendMovieInit);
					break;

				case AdMovieType.Maio:
					InitException("maio", MaioInit);
					break;

				case AdMovieType.Vungle:
					InitException("vungle", VungleInit);
					break;
			}
		}
		catch (AdInitException ex)
		{
			// エラーのタイプを名前で取得
			var aspname = ex.Message.Replace("Init Exception", string.Empty).Replace(" ", string.Empty);
			LogWarning("AdInitException ASP Name: " + aspname);

			// Fallback order: if nend fails, maio is tried; if maio fails, UnityAds is used.
			// Example: moviemode "nend" with NendMovieInit throwing gives aspname "nend", so
			// MaioInit is tried next.
			if (aspname == "nend" && MovieType == AdMovieType.Nend)
			{
				try
				{
					MovieType = AdMovieType.Maio;
					InitException("maio", MaioInit);
				}
				catch (AdInitException _ex)
				{
					aspname = _ex.Message.Replace("Init Exception", string.Empty).Replace(" ", string.Empty);
					LogWarning("AdInitException ASP Name: " + aspname);
					MovieType = AdMovieType.UnityAds;
				}
			}
			else if (aspname == "maio" && MovieType == AdMovieType.Maio)
			{
				// A failed maio goes straight to UnityAds without trying another network.
				MovieType = AdMovieType.UnityAds;
			}
			else
			{
				// Any other failure, including one whose name does not match the current type,
				// tries maio and then UnityAds.
				try
				{
					MovieType = AdMovieType.Maio;
					InitException("maio", MaioInit);
				}
				catch (AdInitException _ex)
				{
					aspname = _ex.Message.Replace("Init Exception", string.Empty).Replace(" ", string.Empty);
					LogWarning("AdInitException ASP Name: " + aspname);
					MovieType = AdMovieType.UnityAds;
				}
			}
			Log("New MovieType------------>" + MovieType);
		}
		// Handlers are wired here whatever type was chosen, so UnityAds is ready as the last
		// fallback.
		UnityAdsInit();
	}

	/// <summary>
	/// リワード広告の表示処理
	/// </summary>
	public void MovieShow()
	{
		// Does nothing when the current movie type is not ready, so IsExclusion is not set either.
		if (!IsMovie) { return; }
		try
		{
			switch (MovieType)
			{
				case AdMovieType.Nend:
					NendMovieShow();
					break;

				case AdMovieType.Maio:
					MaioShow();
					break;

				case AdMovieType.UnityAds:
					UnityAdsShow_Rewarded();
					break;
				case AdMovieType.Vungle:
					VungleMovieShow();
					break;
			}
		}
		catch (AdShowException ex)
		{
			// Saving movie_exception makes later MovieInit calls pick UnityAds.
			PlayerPrefs.SetInt("movie_exception", 1);

			// エラーのタイプを名前で取得
			var aspname = ex.Message.Replace("Show Exception", string.Empty).Replace(" ", string.Empty);
			LogWarning("AdShowException ASP Name: " + aspname);

			MovieType = AdMovieType.UnityAds;
			// The rewarded UnityAds show runs only if it is ready. An exception from it here is
			// not caught.
			if (IsMovie) { UnityAdsShow_Rewarded(); }
		}
		// Set after every ready show, including the fallback path, so the next Show call is
		// skipped.
		IsExclusion = true;
	}

	public void MovieDispose()
	{
		// Removes every subscriber, including those added by other code.
		OnMovieEvent = null;
	}

	/// <summary>
	/// リワードを取得しているか
	/// </summary>
	public static bool IsMovie
	{
		get
		{
			// Each type reports its own readiness. Vungle reads the static ismovie, which only the
			// private setter writes, and only while MovieType is Vungle.
			if (MovieType == AdMovieType.Nend)
			{
				return Instance.nendmovie.IsLoaded();
			}
			else if (MovieType == AdMovieType.UnityAds)
			{
				return UnityAdsUtility.IsReady();
			}
			else if (MovieType == AdMovieType.Maio)
			{
				return Maio.CanShow();
			}
			else if (MovieType == AdMovieType.Vungle)
			{
				return ismovie;
			}
			// Any other type reports that it is not ready.
			return false;
		}

		private set
		{
			if (MovieType == AdMovieType.Vungle)
			{
				ismovie = value;
			}
		}
	}

	/// <summary>
	/// Static event raised with a network name and a MovieState, e.g. ("nend", LOAD_COMPLETE), or
	/// ("maio", FAILD, reason) with a third argument.
	/// </summary>
	public static event MovieEvent OnMovieEvent;

	// nend -----------------

	static bool ismovie = false;


	/// <summary>
	/// Nendリワード動画広告です
	/// </summary>
	NendAdRewardedVideo nendmovie;

	AdData.NendInsteData nendmoviedata;


	/// <summary>
	/// Nendの初期化処理
	/// </summary>
	void NendMovieInit()
	{
		nendmoviedata = masterdata.nenddata.Movie;

		if (nendmovie == null)
		{
			// Unlike the inste inits, this availability failure does not remove nend from
			// sub_inste. Only the load failure below does, and that name is shared with the Nend
			// inste entry in sub_inste.
			if (!nendmoviedata.IsAvailability && !nendmoviedata.IsTestMode)
			{
				InitAvailabilityErrLog("NendMovie");
				throw new AdInitException("nend");
			}

			string key = nendmoviedata.ApiKey;
			string spotid = nendmoviedata.SpotID;
			if (nendmoviedata.IsTestMode)
			{
				key = "NEND_TEST_REWARD_API_KEY";
				spotid = "NEND_TEST_REWARD_SPOT_ID";
				Log("NendMove: TestMode");
			}

			nendmovie = NendAdRewardedVideo.NewVideoAd(spotid, key);

			// If NewVideoAd returns null, no handler is attached and the method returns normally.
			if (nendmovie != null)
			{
				//ロードする前に各種イベントハンドラを登録する。
				OnInsteDestroy += nendmovie.Release;
				nendmovie.AdLoaded += NendMovieLoad;
				nendmovie.AdFailedToLoad += NendMovieFailed;
				nendmovie.AdShown += NendMovieShown;
				nendmovie.AdClicked += NendMovieClicked;
				nendmovie.AdCompleted += NendMovieCompleted;
				nendmovie.AdClosed += NendMovieClose;
				nendmovie.Rewarded += NendMovieRewarded;

				try
				{
					nendmovie.Load();
				}
				catch (Exception ex)
				{
					OnInsteDestroy -= nendmovie.Release;
					nendmovie.Release();
					nendmovie = null;
					LogWarning(ex);

					InitInsteDelete("nend");
					InitAvailabilityErrLog("NendMovie");
					throw new AdInitException("nend");
				}
			}
		}
	}

	/// <summary>
	/// 動画広告の表示
	/// </summary>
	public void NendMovieShow()
	{
		if (nendmovie != null)
		{
			if (!nendmovie.IsLoaded()) { return; }
			ShowException("nend", nendmovie.Show);
			IsExclusion = true;
		}
		else
		{
			LogWarning("AdInste----->NendMovie Init Err");
		}
	}

	/// <summary>
	/// 動画広告のロード完了を受け取った場合に呼び出されます。
	/// </summary>
	void NendMovieLoad(NendAdVideo instance)
	{
		Log("NendMovie広告のロード完了イベントを受け取りました。");
		if (OnMovieEvent != null) { OnMovieEvent.Invoke("nend", MovieState.LOAD_COMPLETE); }
	}

	/// <summary>
	/// 動画広告の読み込みに失敗した場合に呼び出されます。
	/// </summary>
	void NendMovieFailed(NendAdVideo instance, int errorcode)
	{
		// Codes 204, 400, 500 through 599 and 600 give up; 601, 602, 603 and any unlisted code
		// reload. Unlike NendInsteMovieFailed, 603 reloads here.
		var isfailed = false;
		string failed = string.Empty;
		switch (errorcode)
		{
			case 204:
				failed = "配信広告なし";
				isfailed = true;
				break;
			case 400:
				failed = "不正なリクエスト";
				isfailed = true;
				break;
			case int _ when errorcode >= 500 && errorcode < 600:
				failed = "サーバーエラー";
				isfailed = true;
				break;
			case 600:
				failed = "SDK内部エラー";
				isfailed = true;
				break;
			case 601:
				failed = "広告ダウンロード失敗";
				break;
			case 602:
				failed = "フルボード広告のフォールバック失敗";
				break;
			case 603:
				failed = "ネットワークが無効";
				break;
		}
		LogWarning("NendMovie広告のロードに失敗しました。\n" + errorcode + ": " + failed);

		if (isfailed)
		{
			// On give-up the movie switches to maio, or to UnityAds if MaioInit throws.
			// OnMovieEvent is not told about the switch.
			nendmovie.Release();

			try
			{
				MovieType = AdMovieType.Maio;
				InitException("maio", MaioInit);
			}
			catch (AdInitException ex)
			{
				// エラーのタイプを名前で取得
				var aspname = ex.Message.Replace("Init Exception", string.Empty).Replace(" ", string.Empty);
				LogWarning("LoadFailed ASP Name: " + aspname);
				MovieType = AdMovieType.UnityAds;
			}
		}
		else
		{
			nendmovie.Load();
		}
	}

	/// <summary>
	/// 動画広告の表示に成功した場合に呼び出されます。
	/// </summary>
	void NendMovieShown(NendAdVideo instance)
	{
		if (OnMovieEvent != null) { OnMovieEvent.Invoke("nend", MovieState.PLAY); }
	}

	/// <summary>
	/// 動画広告のクリック時に呼び出されます。
	/// </summary>
	void NendMovieClicked(NendAdVideo instance)
	{
	}

	/// <summary>
	/// 動画広告が終了した時に呼び出されます。
	/// </summary>
	void NendMovieCompleted(NendAdVideo instance)
	{
		if (OnMovieEvent != null) { OnMovieEvent.Invoke("nend", MovieState.FINISH); }
	}

	/// <summary>
	/// 動画広告が消えた時に呼び出されます。。
	/// </summary>
	void NendMovieClose(NendAdVideo instance)
	{
		// CLOSE is raised before the object is released and a new one is created and loaded.
		if (OnMovieEvent != null) { OnMovieEvent.Invoke("nend", MovieState.CLOSE); }

		OnInsteDestroy -= nendmovie.Release;
		nendmovie.Release();
		nendmovie = null;

		NendMovieInit();
	}

	/// <summary>
	/// 動画広告が終了した際に報酬が付与される場合、
	/// 報酬項目に対応した値が通知されます。
	/// </summary>
	void NendMovieRewarded(NendAdVideo instance, NendAdRewardedItem item)
	{
	}

	// unityads -----------------

	void UnityAdsInit()
	{
		// Unsubscribed first, so a repeated MovieInit wires each handler once.
		OnInsteDestroy -= UnityAdsEventRelease;
		UnityAdsUtility.OnFailed -= UnityAdsEventFailed;
		UnityAdsUtility.OnSkipped -= UnityAdsEventSkipped;
		UnityAdsUtility.OnFinished -= UnityAdsEventFinished;
		OnInsteDestroy += UnityAdsEventRelease;
		UnityAdsUtility.OnFailed += UnityAdsEventFailed;
		UnityAdsUtility.OnSkipped += UnityAdsEventSkipped;
		UnityAdsUtility.OnFinished += UnityAdsEventFinished;
		// UnityAds is reported as loaded at once, not from a load callback.
		if (OnMovieEvent != null) { OnMovieEvent.Invoke("unityads", MovieState.LOAD_COMPLETE); }
	}

	/// <summary>
	/// 通常インステ
	/// </summary>
	void UnityAdsShow()
	{
		try
		{
			// PLAY and IsExclusion happen only when UnityAdsShow reports true. Any exception
			// becomes AdShowException("unityads Show Exception"), which Show strips to "unityads".
			if (UnityAdsUtility.UnityAdsShow())
			{
				if (OnMovieEvent != null) { OnMovieEvent.Invoke("unityads", MovieState.PLAY); }
				IsExclusion = true;
			}
		}
		catch (Exception ex)
		{
			throw new AdShowException("unityads Show Exception", ex);
		}
	}

	/// <summary>
	/// 動画インステ
	/// </summary>
	void UnityAdsShow_Rewarded()
	{
		try
		{
			// Same as UnityAdsShow except that IsExclusion is not set; MovieShow sets it instead.
			if (UnityAdsUtility.UnityAdsShow_Rewarded())
			{
				if (OnMovieEvent != null) { OnMovieEvent.Invoke("unityads", MovieState.PLAY); }
			}
		}
		catch (Exception ex)
		{
			throw new AdShowException("unityads Show Exception", ex);
		}
	}

	void UnityAdsEventFailed()
	{
		if (OnMovieEvent != null) { OnMovieEvent.Invoke("unityads", MovieState.FAILD); }
	}

	void UnityAdsEventSkipped()
	{
		if (OnMovieEvent != null) { OnMovieEvent.Invoke("unityads", MovieState.SKIP); }
	}

	void UnityAdsEventFinished()
	{
		if (OnMovieEvent != null) { OnMovieEvent.Invoke("unityads", MovieState.FINISH); }
	}

	/// <summary>
	/// UnityAdsInit adds this to OnInsteDestroy. It unhooks the three handlers before releasing
	/// UnityAdsUtility.
	/// </summary>
	void UnityAdsEventRelease()
	{
		UnityAdsUtility.OnFailed -= UnityAdsEventFailed;
		UnityAdsUtility.OnSkipped -= UnityAdsEventSkipped;
		UnityAdsUtility.OnFinished -= UnityAdsEventFinished;
		UnityAdsUtility.Release();
	}

	// maio ------------

	AdData.MaioData maiodata;

	bool ismaioinit = false;

	void MaioInit()
	{
		// ismaioinit ensures the Maio handlers are added only once. A null maiodata returns
		// without throwing and leaves ismaioinit false, so MaioShow only logs a warning while
		// MovieType stays Maio.
		if (ismaioinit) { return; }

		maiodata = masterdata.maiodata;
		if (maiodata == null) { return; }
		if (!maiodata.IsAvailability)
		{
			InitAvailabilityErrLog("Maio");
			throw new AdInitException("maio");
		}

		Maio.OnInitialized += MaioInitialized;
		Maio.OnStartAd += MaioStartAd;
		Maio.OnFinishedAd += MaioFinishedAd;
		Maio.OnClickedAd += MaioClickedAd;
		Maio.OnClosedAd += MaioClosedAd;
		Maio.OnFailed += MaioFailed;

		Maio.Start(maiodata.MediaID);
		ismaioinit = true;
	}

	void MaioShow()
	{
		MaioShow(null);
	}

	void MaioShow(string spottag)
	{
		if (!ismaioinit)
		{
			LogWarning("AdInste----->Maio Init Err");
			return;
		}
		Log("AdInste----->Maio Show");

		// With no tag, the default zone is shown. Any non-empty tag shows maiodata.SpotID. Either
		// path shows only when CanShow is true.
		if (string.IsNullOrEmpty(spottag))
		{
			if (Maio.CanShow())
			{
				ShowException("maio", Maio.Show);
			}
		}
		else
		{
			if (Maio.CanShow(maiodata.SpotID))
			{
				ShowException("maio", () => Maio.Show(maiodata.SpotID));
			}
		}
	}

	/// <summary>
	/// Maio 初期化完了したタイミングで呼び出されます.
	/// </summary>
	void MaioInitialized()
	{
		Log("Maio.OnInitialized()");
		if (OnMovieEvent != null) { OnMovieEvent.Invoke("maio", MovieState.LOAD_COMPLETE); }
	}

	/// <summary>
	/// 動画の再生が開始されたタイミングで呼び出されます.
	/// </summary>
	void MaioStartAd(string zoneid)
	{
		AdDebug.LogFormat("Maio.OnStartAd('{0}')", zoneid);
		if (OnMovieEvent != null) { OnMovieEvent.Invoke("maio", MovieState.PLAY); }
	}

	/// <summary>
	/// 動画の再生が終了したタイミングで呼び出されます.<br/>
	/// skipped の引数で、動画がスキップされて呼ばれたのかの判別を行ってください.<br/>
	/// rewardBonusを設定したゾーンでは、rewardParamにゾーンに設定された値が渡されます。<br/>
	/// </summary>
	void MaioFinishedAd(string zoneid, int playtime, bool skipped, string rewardParam)
	{
		AdDebug.LogFormat("Maio.OnFinishedAd('{0}', {1}, {2}, '{3}')", zoneid, playtime, skipped, rewardParam);
		// A skipped video raises no event.
		if (!skipped) { if (OnMovieEvent != null) { OnMovieEvent.Invoke("maio", MovieState.FINISH); } }
	}

	/// <summary>
	/// 動画広告がクリックされたタイミングで呼び出されます.
	/// </summary>
	void MaioClickedAd(string zoneid)
	{
		AdDebug.LogFormat("Maio.OnClickedAd('{0}')", zoneid);
	}

	/// <summary>
	/// 動画広告が閉じたタイミングで呼び出されます.
	/// </summary>
	void MaioClosedAd(string zoneid)
	{
		AdDebug.LogFormat("Maio.OnClosedAd['{0}']", zoneid);
		if (OnMovieEvent != null) { OnMovieEvent.Invoke("maio", MovieState.CLOSE); }
	}

	// エラー時の処理.
	void MaioFailed(string zoneid, Maio.FailReason reason)
	{
		// Subscribers receive the reason before it is logged.
		if (OnMovieEvent != null) { OnMovieEvent.Invoke("maio", MovieState.FAILD, reason); }
		MaioFailedType(reason);
		AdDebug.LogFormat("Maio.OnFailed({0}, {1})", (zoneid == null) ? "null" : "'" + zoneid + "'", reason);
	}

	void MaioFailedType(Maio.FailReason reason)
	{
		// Only logs one message per reason and changes no state.
		switch (reason)
		{
			case Maio.FailReason.None:
				LogWarning("Maio: 不明なエラー");
				break;
			case Maio.FailReason.AdStockOut:
				LogWarning("Maio: 広告在庫切れ");
				break;
			case Maio.FailReason.NetworkConnection:
				LogWarning("Maio: ネットワーク接続エラー");
				break;
			case Maio.FailReason.NetworkClient:
				LogWarning("Maio: HTTP status 4xx クライアントエラー");
				break;
			case Maio.FailReason.NetworkServer:
				LogWarning("Maio: HTTP status 5xx クライアントエラー");
				break;
			case Maio.FailReason.Sdk:
				LogWarning("Maio: SDK エラー");
				break;
			case Maio.FailReason.DownloadCancelled:
				LogWarning("Maio: クリエイティブダウンロードのキャンセル");
				break;
			case Maio.FailReason.VideoPlayback:
				LogWarning("Maio: 動画再生エラー");
				break;
		}
	}

	void VungleInit()
	{
	}

	void VungleMovieShow()
	{
	}

	void VunglePause(bool pausestatus)
	{
	}

	void OnVungleAdPlayable(bool loaded)
	{
	}

	#endregion Movie

	#region Method

	void Log(object message)
	{
		AdDebug.Log(message);
	}

	void LogError(object message)
	{
		AdDebug.LogError(message);
	}

	void LogWarning(object message)
	{
		AdDebug.LogWarning(message);
	}

	void InitAvailabilityErrLog(string aspname)
	{
		// Logs one warning naming the network whose availability check failed.
		LogWarning(new object[] { "AdInste------>", aspname, " Availability Err" }.StringBuild());
	}
	#endregion Method

}
