using UnityEngine;
using System.Collections;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif

//Stage01用のゲームマネージャー
public class Manager01 : GameManager {
	[System.Serializable]
	public class St01Obj{
		public GameObject itemnuta = null;
		public GameObject snowobj = null;
		public GameObject foxobj1 = null;
		public GameObject foxobj2 = null;
		public GameObject scr05fox = null;
		public GameObject shadow = null;
		public GameObject leafobj = null;
	}
	[System.Serializable]
	public class St01UpObj{
		public GameObject itemnutb = null;
		public GameObject nestobj = null;
		public GameObject leafginkgo = null;
		public List<TweenAlpha> shrinesnows;
		public List<GameObject> frontfruits;
		public List<GameObject> shrinefrontfruit;
		public Animator fruitfrontani;
		public List<GameObject> shrinedoors;
		public List<GameObject> infruits;
		public Animator leafanima;
	}
	[System.Serializable]
	public class St01ColObj{
		public GameObject frontsnow = null;
		public GameObject frontfruit = null;
		public GameObject shrinein = null;
	}
	[System.Serializable]
	public class St01TweenObj{
	}

	//インスペクタで接続するスクリプト

	[Header("St01変数")]
	[SerializeField]
	St01Obj st01 = null;
	[SerializeField]
	St01UpObj st01up = null;
	[SerializeField]
	St01ColObj st01col = null;
	[SerializeField]
	St01TweenObj st01tween = null;

	int opcnt;
	int fruitcnt;
	int leafcnt;
	int snowcnt;
	int frontcnt;
	int doorcnt;
	int fruitincnt;
	int fruitfrontcnt = 1;


	bool issnowout;
	bool isshrinedoor;
	bool isdoortap;


	List<bool> isfruitfront = new List<bool>(){true, false, false};
	List<bool> isfruitin = new List<bool>()   {false, false, false};
	List<bool> isfruithave = new List<bool>() {false, false, false};



	#region Unity関数
	// Use this for initialization
	protected override IEnumerator Start (){
		yield return StartCoroutine(base.Start());

		ui.tool.top.obj.SetActive(true);
		ui.tool.action.obj.SetActive (true);

		yield return new WaitForSeconds (0.01f);
		opcnt++;

		UpscreenShow ("Up_Text", "upscreen", false);
		TextShow ("ステージ01セリフ", 0, true);
		AudioController.PlayMusic ("bgm");

	}

	protected override void StageUpdate(){

	}
		

	//ギミックをタップしたとき時に呼び出し。スーパー使う事で他スクリプトから使用が可能となる。
	protected override void Gimmic(Transform obj3d = null, Transform obj2d = null){
		base.Gimmic(obj3d, obj2d);
		//ゲームオブジェクトの名前を取得し、変数に格納
		string objname3d = string.Empty;
		string objname2d = string.Empty;
		if (obj3d != null) {
			objname3d = obj3d.name;
		}
		if (obj2d != null) {
			objname2d = obj2d.name;
		}

	}

	//ロケーションが遷移した時に呼ばれる
	public override void LocationEvent (int screen_num){
		base.LocationEvent (screen_num);
		if (opcnt == 2) {
			if (screen_num == 0) {
				st01.scr05fox.SetActive (false);
				opcnt++;
				UpscreenShow ("Up_Text", "upscreen", false);
				TextShow ("ステージ01セリフ", 9, true);
			}
		}

		if (leafcnt == 3) {
			if (screen_num == 5) {
				leafcnt++;
				UpscreenShow ("Up_Text", "upscreen", false);
				TextShow ("ステージ01セリフ", 32, true);
			}
		}

	}

	//選択肢ボタンをタップしたら発火
	public override void TapBtnAction(string text_gimmic = ""){
		base.TapBtnAction(text_gimmic);

	}
	//左の戻るボタンをタップした時に発火
	public override void BackBtnAction(){
		base.BackBtnAction();

		//ナレーションのカウント制御
		if(opcnt == 1){
			UpscreenClose(false);
			opcnt++;
			LocationMove ("Screen_00");
		}

		if (fruitcnt == 1) {
			fruitcnt++;
			ui.tool.top.obj.SetActive (false);
			ui.tool.action.obj.SetActive (false);
			up_screen.allblocker.SetActive(true);
			StartCoroutine (IFruitInAfter ());

		}

		if (leafcnt == 1) {
			ui.tool.top.obj.SetActive (false);
			leafcnt++;
			UpscreenClose (true);
			st01.foxobj1.SetActive (true);
			UpscreenShow ("Up_Text", "upscreen", false);
			TextShow ("ステージ01セリフ", 28, true);
			StartCoroutine (IFoxTrans());
		} else if (leafcnt == 2) {
			leafcnt++;
			st01.shadow.SetActive (true);
			LocationMove ("Screen_05");
		} else if (leafcnt == 4) {
			leafcnt++;
			ui.tool.move.obj.SetActive (false);
			StartCoroutine (IEndSeif ());
		} else if (leafcnt == 5) {
			StartCoroutine (StageClear ());
		}

	}

	IEnumerator IFoxTrans(){
		yield return new WaitForSeconds (1);
		st01.foxobj1.GetComponent<TweenAlpha> ().PlayReverse ();
		st01.foxobj2.SetActive (true);
	}

	IEnumerator IEndSeif(){
		yield return new WaitForSeconds (1);
		UpscreenShow ("Up_Text", "upscreen", false);
		TextShow ("ステージ01セリフ", 35, true);
	}

	public void OnLeafGinkgo(){
		TextShow ("ステージ01セリフ", 12, true);
	}

	public void OnItemNutA(){
		ItemGet ("item_64_fruit_a", false, true);
		st01.itemnuta.SetActive (false);
		UpscreenShow ("item_64_fruit_a", "upscreen", false);
		TextShow ("アイテムゲット時St01", 0, true);
		isfruithave [0] = true;
	}

	public void OnItemNutB(){
		ItemGet ("item_64_fruit_b", false, true);
		st01up.itemnutb.SetActive (false);
		UpscreenShow ("item_64_fruit_b", "up_screen", false);
		TextShow ("アイテムゲット時St01", 0, true);
		isfruithave [1] = true;
	}

	//穴を３タップされたら発火
	public void OnNestIn(){
		AudioController.Play ("burrow");
		UpscreenShow ("Up_Scr01_NestEnd", "upscreen", false);
	}

	public void OnNestDummy(){
		AudioController.Play ("burrow");
		UpscreenShow ("Up_Scr01_NestEndDummy", "upscreen", false);
	}

	public void OnNestShell(){
		st01up.nestobj.SetActive (false);
	}

	public void OnSt01ShrineSnow(){
		if (!issnowout) {
			AudioController.Play ("snow");
			up_screen.allblocker.SetActive (true);
			ui.tool.action.obj.SetActive (false);
			st01up.shrinesnows[snowcnt].PlayForward ();
			snowcnt++;
			if (snowcnt == st01up.shrinesnows.Count) {
				st01col.frontsnow.SetActive (false);
				st01col.frontfruit.SetActive (true);
				st01.snowobj.SetActive (false);
				issnowout = true;
			}
		}
	}

	public void SnowTweenFinished(){
		up_screen.allblocker.SetActive (false);
		ui.tool.action.obj.SetActive (true);
		if (issnowout) {
			st01col.shrinein.SetActive (true);
			TextShow ("ステージ01セリフ", 16, true);
		}
	}

	public void OnSt01ShrineFruit(){
		TextClose ();
		UpscreenShow ("Up_Scr00_ShrineUp", "upscreen", true);
	}

	public void OnShrineFrontPut(int num){
		if (!isfruitfront [num]) {
			if (item.item_state.Contains ("item_64_fruit_a_u")) {
				AudioController.Play ("put");
				isfruithave [0] = false;
				ItemUse ("item_64_fruit_a");
				st01up.frontfruits [num].SetActive (true);
				st01up.shrinefrontfruit [num].SetActive (true);
				isfruitfront[num] = true;
				fruitfrontcnt++;
				if (fruitfrontcnt == 3) {//祠の実が３つになったら
					ui.tool.top.obj.SetActive (false);
					ui.tool.action.obj.SetActive (false);
					up_screen.allblocker.SetActive (true);
					StartCoroutine (IFruitFrontAfter ());

				}
			} else if (item.item_state.Contains ("item_64_fruit_b_u")) {
				AudioController.Play ("put");
				isfruithave [1] = false;
				ItemUse ("item_64_fruit_b");
				st01up.frontfruits [num].SetActive (true);
				st01up.shrinefrontfruit [num].SetActive (true);
				isfruitfront [num] = true;
				fruitfrontcnt++;
				if (fruitfrontcnt == 3)
				{//祠の実が３つになったら
					ui.tool.top.obj.SetActive (false);
					ui.tool.action.obj.SetActive (false);
					up_screen.allblocker.SetActive (true);
					StartCoroutine (IFruitFrontAfter ());
				}
			} else if (item.item_state.Contains ("item_64_fruit_c_u")) {
				AudioController.Play ("put");
				isfruithave [2] = false;
				ItemUse ("item_64_fruit_c");
				st01up.frontfruits [num].SetActive (true);
				st01up.shrinefrontfruit [num].SetActive (true);
				isfruitfront [num] = true;
				fruitfrontcnt++;
				if (fruitfrontcnt == 3) {
					ui.tool.top.obj.SetActive (false);
					ui.tool.action.obj.SetActive (false);
					up_screen.allblocker.SetActive (true);
					StartCoroutine (IFruitFrontAfter ());

				}
			}
		}
	}

	IEnumerator IFruitFrontAfter(){
		yield return new WaitForSeconds (0.5f);
		AudioController.Play ("wind");
		st01up.fruitfrontani.Play ("move");
		if (!isshrinedoor) {
			st01up.shrinedoors [doorcnt].SetActive (false);
			doorcnt++;
			if (doorcnt == st01up.shrinedoors.Count - 1) {
				st01col.frontfruit.SetActive (false);
				isshrinedoor = true;
			}
			st01up.shrinedoors [doorcnt].SetActive (true);
		}
	}

	public void FruitFrontAnimaEnd(){
		UpscreenBack ();
		ui.tool.top.obj.SetActive (true);
		ui.tool.action.obj.SetActive (true);
		up_screen.allblocker.SetActive (false);
		for (int i = 0; i < isfruitfront.Count; i++) {
			st01up.frontfruits [i].SetActive (false);
			st01up.shrinefrontfruit [i].SetActive (false);
			isfruitfront[i] = false;
		}
		fruitfrontcnt = 0;
		ItemGet ("item_64_fruit_a", false, false);
		ItemGet ("item_64_fruit_b", false, false);
		ItemGet ("item_64_fruit_c", false, false);
		for (int i = 0; i < isfruithave.Count; i++) {
			isfruithave [i] = true;
		}
		frontcnt++;

		TextShow ("ステージ01セリフ", 20, true);
	}

	public void OnShrineDoor(){
		if (!isshrinedoor) {//開閉してる最中の時
			if (doorcnt > 0) {
				AudioController.Play ("paka");
				if (!isdoortap) {
					isdoortap = true;
					TextShow ("ステージ01セリフ", 22, true);
				}
				st01up.shrinedoors [doorcnt].SetActive (false);
				doorcnt++;
				if (doorcnt == st01up.shrinedoors.Count - 1) {
					st01col.frontfruit.SetActive (false);
					isshrinedoor = true;
					if(!isfruithave[0]){
						isfruithave [0] = true;
						ItemGet ("item_64_fruit_a", false, false);
					}
					if(!isfruithave[1]){
						isfruithave [1] = true;
						ItemGet ("item_64_fruit_b", false, false);
					}
					if (!isfruithave [2]) {
						isfruithave [2] = true;
						ItemGet ("item_64_fruit_c", false, false);
					}
					for (int i = 0; i < isfruitfront.Count; i++) {
						st01up.frontfruits [i].SetActive (false);
						st01up.shrinefrontfruit [i].SetActive (false);
						isfruitfront[i] = false;
					}
				}
				st01up.shrinedoors [doorcnt].SetActive (true);
			} else {
				TextShow ("ステージ01セリフ", 18, true);
			}
		} else if (!isdoortap) {
			isdoortap = true;
			TextShow ("ステージ01セリフ", 22, true);
		} else {// 終わってる時
			TextClose ();
			UpscreenShow ("Up_Scr00_ShrineIn", "upscreen", true);
		}
	}

	public void OnShrineInFruit(int num){
		if (!isfruitin[num]) {
			if (item.item_state.Contains ("item_64_fruit_a_u")) {
				AudioController.Play ("put");
				ItemUse ("item_64_fruit_a");
				isfruithave [0] = false;
				st01up.infruits [num].SetActive (true);
				isfruitin[num] = true;
				fruitincnt++;
				if (fruitincnt == 3) {
					up_screen.allblocker.SetActive (true);
					TextShow ("ステージ01セリフ", 24, true);
					fruitcnt++;
				}
			} else if (item.item_state.Contains ("item_64_fruit_b_u")) {
				AudioController.Play ("put");
				ItemUse ("item_64_fruit_b");
				isfruithave [1] = false;
				st01up.infruits [num].SetActive (true);
				isfruitin[num] = true;
				fruitincnt++;
				if (fruitincnt == 3) {
					up_screen.allblocker.SetActive (true);
					TextShow ("ステージ01セリフ", 24, true);
					fruitcnt++;
				}
			} else if (item.item_state.Contains ("item_64_fruit_c_u")) {
				AudioController.Play ("put");
				ItemUse ("item_64_fruit_c");
				isfruithave [2] = false;
				st01up.infruits [num].SetActive (true);
				isfruitin[num] = true;
				fruitincnt++;
				if (fruitincnt == 3) {
					up_screen.allblocker.SetActive (true);
					TextShow ("ステージ01セリフ", 24, true);
					fruitcnt++;
				}
			}
		}
	}

	IEnumerator IFruitInAfter(){
		yield return new WaitForSeconds (0.8f);
		st01up.leafginkgo.SetActive (false);
		st01up.leafanima.gameObject.SetActive (true);
		st01up.leafanima.Play ("move");
	}

	public void LeafAnimaAfter(){
		st01.leafobj.SetActive (false);
		ui.tool.top.obj.SetActive (true);
		ui.tool.action.obj.SetActive (true);
		up_screen.allblocker.SetActive (false);
	}

	public void OnItemLeaf(){
		st01up.leafanima.gameObject.SetActive (false);
		AudioController.Play ("itemget");
		UpscreenShow ("Up_ClearLeaf", "upscreen", false);
		TextShow ("アイテムゲット時St01", 2, true);
		leafcnt++;
	}

	#endregion
}
