/*
 * A base MonoBehaviour for stage managers. Start prepares the toolbars, item bar and fade, shows
 * the first screen and fades in. Update raycasts each click and hands the 3D and 2D hits to the
 * overridable Gimmic. Screen changes pass through LocationMove, which ends in LocationEvent.
 * Up-screens, dialogue from the embedded Sheets.json and item taps all finish in BtnRefresh, which
 * reads the shared istext, lines, linecnt and current up-screen to pick the buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

//全ステージ共通のゲームマネージャー。Manager01〜07がこれを継承する
public class GameManager : MonoBehaviour {
	//これをクリアするとエンディングへ
	const int last_stage = 7;

	[Header("共通変数")]
	public int stage_num;
	public UI_Manager ui;
	public UI_UpScreen up_screen;
	public UI_Screen screen;
	public UI_Item item;

	//セリフのシート（Text/Sheets.json）
	static Dictionary<string, Dictionary<string, string>> sheets;

	/// <summary>
	/// Dialogue state: lines holds what is open now, linecnt is the index shown and istext says
	/// whether dialogue is open. TextShow sets them and HideText clears them.
	/// </summary>
	List<string> lines = new List<string>();
	int linecnt;
	bool istext;


	#region Unity関数
	//各ステージのStartが最初に待つ共通の準備（上ツールバーとアイテム欄はここで出す）
	protected virtual IEnumerator Start (){
		GameEngine.stage_num = stage_num;
		ui.tool.Init ();
		ui.tool.top.obj.SetActive (true);
		ui.fade.Init ();
		ui.fade.i_fade.color = Color.black;
		item.Refresh ();
		LocationMove (UI_Screen.ScreenName (screen.now_screen));
		yield return StartCoroutine (ui.fade.FadeIn (1.0f));
	}

	void Update (){
		StageUpdate ();

		//タップしたオブジェクトをギミックに渡す
		if (Input.GetMouseButtonDown (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			Transform obj3d = null;
			if (Physics.Raycast (ray, out hit)) {
				obj3d = hit.transform;
			}
			// A 2D miss gives a null transform, so Gimmic runs only when at least one cast hits
			// something.
			Transform obj2d = Physics2D.Raycast (ray.origin, ray.direction).transform;
			if (obj3d != null || obj2d != null) {
				Gimmic (obj3d, obj2d);
			}
		}
	}
	#endregion

	//ステージごとの毎フレームの処理
	protected virtual void StageUpdate (){
	}

	//タップされたギミック（3D、2Dのオブジェクト）
	protected virtual void Gimmic (Transform obj3d = null, Transform obj2d = null){
	}

	#region 画面移動
	//画面を移り（画面のブロッカーは外れる）、移動矢印を合わせてからLocationEventを呼ぶ
	public void LocationMove (string screen_name){
		screen.ScreenMove (screen_name);
		screen.blocker.SetActive (false);
		// The screen switches first, so ChangeBtnMove and LocationEvent read the new now_screen.
		ui.tool.ChangeBtnMove (screen.now_screen, GameEngine.stage_num);
		LocationEvent (screen.now_screen);
	}

	//タップで画面を移る
	public void OnScrTapMove (int screen_num){
		LocationMove (UI_Screen.ScreenName (screen_num));
	}

	//移動矢印（"left", "right", "center"）、行き先はシーンの設定
	public void OnBtnMove (string arrow){
		// A negative target is ignored, so an arrow with no destination does nothing.
		int target = screen.MoveTarget (arrow);
		if (target >= 0) {
			OnScrTapMove (target);
		}
	}

	//画面を移った時に呼ばれる
	public virtual void LocationEvent (int screen_num){
	}
	#endregion

	#region アクションボタン
	//選択肢ボタン：セリフを次の行へ
	public virtual void TapBtnAction (string text_gimmic = ""){
		// With three lines, linecnt goes 0, 1, 2 and stops there, because 2 + 1 < 3 fails.
		if (istext && linecnt + 1 < lines.Count) {
			linecnt++;
			ShowLine ();
			BtnRefresh ();
		}
	}

	//戻るボタン：セリフを閉じ、セリフと一緒に閉じるアップ画面も閉じる。セリフがなければアップ画面を一つ戻す
	public virtual void BackBtnAction (){
		// istext is saved before TextClose clears it, so the test below knows whether this press
		// closed dialogue.
		bool wastext = istext;
		if (wastext) {
			TextClose ();
		}
		// Closing dialogue also steps the up-screen back unless IsStay is true. With no dialogue,
		// an open up-screen always steps back.
		if (up_screen.now_up != string.Empty && (!wastext || !up_screen.IsStay)) {
			UpscreenBack ();
		}
	}

	//セリフ、アップ画面に合わせてアクションボタンか移動矢印を出す
	void BtnRefresh (){
		// Dialogue outranks an up-screen: the button is "tap" while lines remain and "back" on the
		// last. An up-screen alone gets "close", and otherwise the move arrows return.
		if (istext) {
			ui.tool.ChangeBtnMode ("action");
			ui.tool.ChangeBtnAction (linecnt + 1 < lines.Count ? "tap" : "back");
		} else if (up_screen.now_up != string.Empty) {
			ui.tool.ChangeBtnMode ("action");
			ui.tool.ChangeBtnAction ("close");
		} else {
			ui.tool.ChangeBtnMode ("move");
		}
	}
	#endregion

	#region アップ画面
	//アップ画面を重ねて出す。layerは"upscreen"（"up_screen"とも書く）
	//flagがtrueの拡大画面は、セリフを閉じる戻るボタンでは閉じずに残る
	public void UpscreenShow (string up_name, string layer = "upscreen", bool flag = false){
		if (layer != "upscreen" && layer != "up_screen") {
			Debug.LogWarning ("UpscreenShow: unknown layer " + layer);
			return;
		}
		if (up_screen.Show (up_name, flag)) {
			BtnRefresh ();
		}
	}

	//セリフとアップ画面をすべて閉じる。flagがtrueなら移動矢印に戻す
	public void UpscreenClose (bool flag){
		// HideText skips BtnRefresh, so with flag false the buttons stay as they were.
		HideText ();
		up_screen.Close ();
		if (flag) {
			BtnRefresh ();
		}
	}

	//一つ前のアップ画面に戻る（なければ閉じる）
	public void UpscreenBack (){
		up_screen.Back ();
		BtnRefresh ();
	}

	//村の共通の拡大画面
	public void OnScr00Ginkgo (){
		UpscreenShow ("Up_Scr00_Ginkgo", "upscreen", true);
	}

	public void OnScr01WoodStump (){
		UpscreenShow ("Up_Scr01_WoodStump", "upscreen", true);
	}

	public void OnScr02Tree (){
		UpscreenShow ("Up_Scr02_Tree", "upscreen", true);
	}
	#endregion

	#region セリフ
	//シートのrow行目から続く行までをセリフにして出す。flagがtrueならボタンをセリフに合わせる
	public void TextShow (string sheet, int row, bool flag = true){
		var rows = Sheet (sheet);
		lines.Clear ();
		// Rows are keyed by number strings and read until the first missing key, so row 5 with
		// keys 5, 6 and 7 but no 8 gives three lines.
		for (int i = row; rows != null && rows.ContainsKey (i.ToString ()); i++) {
			lines.Add (rows [i.ToString ()]);
		}
		if (lines.Count == 0) {
			Debug.LogWarning ("TextShow: no text at " + sheet + " " + row);
			return;
		}
		istext = true;
		linecnt = 0;
		ui.tool.bottom.obj.SetActive (true);
		ui.tool.bottom.text_frame.SetActive (true);
		ShowLine ();
		if (flag) {
			BtnRefresh ();
		}
	}

	public void TextClose (){
		HideText ();
		BtnRefresh ();
	}

	void HideText (){
		istext = false;
		lines.Clear ();
		ui.text.text = string.Empty;
		ui.tool.bottom.text_frame.SetActive (false);
	}

	void ShowLine (){
		ui.text.text = lines [linecnt];
	}

	static Dictionary<string, string> Sheet (string sheet){
		// The sheets are parsed once into the static field, which outlives scene loads.
		if (sheets == null) {
			using (var stream = typeof(GameManager).Assembly.GetManifestResourceStream ("Sheets.json"))
			using (var reader = new StreamReader (stream)) {
				sheets = JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, string>>> (reader.ReadToEnd ());
			}
		}
		Dictionary<string, string> rows;
		return sheets.TryGetValue (sheet, out rows) ? rows : null;
	}
	#endregion

	#region アイテム
	//アイテムを持つ（一つずつ）。isselect：すぐ選択状態にする、issound：入手音を鳴らす（まとめて渡す時は最後の一つだけ）
	public void ItemGet (string item_name, bool isselect, bool issound){
		// An item already held is not added twice, but selection and sound still apply.
		if (item.IndexOf (item_name) < 0) {
			item.item_state.Add (item_name);
		}
		if (isselect) {
			item.Select (item.IndexOf (item_name));
		} else {
			item.Refresh ();
		}
		if (issound) {
			AudioController.Play ("itemget");
		}
	}

	public void ItemUse (string item_name){
		int num = item.IndexOf (item_name);
		if (num >= 0) {
			item.item_state.RemoveAt (num);
		}
		item.Refresh ();
	}

	//アイテム欄のnum番目：選択する。選択中ならそのアイテムのアップ画面を出す
	public void OnItemBtn (int num){
		// Taps on slots past the held items are ignored.
		if (num >= item.item_state.Count) {
			return;
		}
		string state = item.item_state [num];
		// A tap on the selected slot opens that item's up-screen, named by UI_Item.BaseName of the
		// state. Any other tap selects the slot.
		if (state.EndsWith (UI_Item.Selected)) {
			UpscreenShow (UI_Item.BaseName (state), "upscreen", true);
		} else {
			item.Select (num);
		}
	}
	#endregion

	//クリアを保存し、暗転してステージセレクトへ（最後のステージならエンディングへ）
	protected IEnumerator StageClear (){
		// The clear is saved as "ClearStage" plus the stage number, for example ClearStage6.
		PlayerPrefs.SetInt ("ClearStage" + GameEngine.stage_num, 1);
		up_screen.allblocker.SetActive (true);
		ui.tool.top.obj.SetActive (false);
		ui.tool.move.obj.SetActive (false);
		ui.tool.action.obj.SetActive (false);
		AudioController.Stop ("bgm", 1.0f);
		yield return StartCoroutine (ui.fade.FadeOut (1.0f));
		// Stages below last_stage (7) return to StageSelect, and clearing stage 7 loads
		// StageEnding.
		SceneManager.LoadScene (GameEngine.stage_num < last_stage ? "StageSelect" : "StageEnding");
	}
}
