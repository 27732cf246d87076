/*
 * Stage select screen: it unlocks the stage buttons for cleared stages, may show an interstitial
 * ad, and moves to a stage or the title. Each move plays a sound, fades out for the sound's length
 * and then loads the scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SelectManager : MonoBehaviour {
    public UI_Fade fade;

    public UI2DSprite[] stobjs;
    public Collider2D[] stagecols;

    bool btn_limiter = false;

    public GameObject foot;
    
    //初期化
    void Awake() {
        //全ステージクリア済みなら表示
        if (PlayerPrefs.HasKey("全Stクリア")) {
            foot.SetActive(true);
        }

        //暗転
        fade.Init();
        fade.i_fade.color = Color.black;
    }

    void Start() {
        //ステージ解放
        Init();

        //広告表示
        if (!IAPExtention.GetRemoveAdsFlug()) {
            if (AdExtension.Singleton<AdInterstitial>.Instance != null) {
                AdExtension.Singleton<AdInterstitial>.Instance.StageSelectAdShow();
            }
        }

        // Init is called a second time after the ad request.
        fade.Init();
    }

    //クリア済みステージを選択可能に
    void Init() {
        // Stages 1 to 7 unlock only when their ClearStage key exists, while stage 0 is always
        // unlocked, so both arrays need at least eight entries.
        for (int i = 1; i < 8; i++) {
            if (PlayerPrefs.HasKey("ClearStage" + i)) {
                stagecols[i].enabled = true;

                stobjs[i].color = new Color(0f, 0f, 0f, 1f);
            }
        }
        stagecols[0].enabled = true;
        stobjs[0].color = new Color(0f, 0f, 0f, 1f);
    }

    //ボタン
    public void OnHomeBtn() {
        if (!btn_limiter) {
            StartCoroutine(SceneMove("Title"));
            StartCoroutine(ButtonLimiter());
        }
    }

    public void OnStageBtn(GameObject obj) {
        if (!btn_limiter) {
            // The scene name comes from the button object's name.
            StartCoroutine(SceneMove(obj.name));
            StartCoroutine(ButtonLimiter());
        }
    }

    //非同期シーン移行
    public IEnumerator SceneMove(string scene_name) {
        // The fade-out lasts exactly as long as the sound clip.
        AudioObject audio = AudioController.Play("itemget");

        //暗転
        yield return StartCoroutine(fade.FadeOut(audio.clipLength));

        // A name that neither contains "Stage" nor equals "Title" fades out but loads nothing.
        if (scene_name.Contains("Stage")) {
            SceneManager.LoadScene(scene_name);
        } else if (scene_name == "Title") {
            SceneManager.LoadScene("Title");
        }
    }

    //ボタンは可能なら
    IEnumerator ButtonLimiter(float wait_time = 0.01f) {
        // The lock lasts only 0.01 s by default, so it blocks repeat presses in that window, not
        // for the whole fade.
        btn_limiter = true;
        
        yield return new WaitForSeconds(wait_time);

        btn_limiter = false;
    }
}
