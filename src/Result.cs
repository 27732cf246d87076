/*
 * Ending screen: it records that every stage is cleared, fades in from black, plays the ending
 * music and fades in the continue object. OnHome fades out and loads Title, and OnLineFriends
 * opens the share page.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Result : MonoBehaviour {
    public UI_Fade fade;
    public GameObject cont;

    string line_url;

    //フェードイン開始
    void Awake() {
        fade.Init();
        fade.i_fade.color = Color.black;
        fade.i_fade.start_color = Color.black;
        fade.i_fade.end_color = Color.clear;
    }

    IEnumerator Start() {
        // SelectManager.Awake checks this same key to show its foot object.
        if (!PlayerPrefs.HasKey("全Stクリア")) {
            PlayerPrefs.SetString("全Stクリア", "クリア");
        }

        line_url = "http://share.example/app";

        //フェードイン開始
        yield return StartCoroutine(fade.FadeIn(3.0f));

        //エンディング曲
        AudioController.Play("ed");

        yield return new WaitForSeconds(0.2f);

        //コンティニューの表示
        cont.GetComponent<TweenAlpha>().PlayForward();

        // Runs 1.2 s after the fade-in tween starts; OnHome enables the collider again.
        yield return new WaitForSeconds(1.2f);

        //コリジョン無効化
        cont.GetComponent<Collider2D>().enabled = false;
    }

    //タップしたら
    public void OnHome() {
        //コリジョン有効化
        cont.GetComponent<Collider2D>().enabled = true;
        StartCoroutine(IGoTitle());
    }

    public void OnLineFriends() {
        Application.OpenURL(line_url);
    }

    //消えて
    IEnumerator IGoTitle() {
        yield return StartCoroutine(fade.FadeOut(2.0f));

        AudioController.Stop("ed", 2.0f);

        // Waits for the 2 s music fade before loading Title.
        yield return new WaitForSeconds(2.0f);

        SceneManager.LoadScene("Title");
    }
}
