/*
 * Plays the opening story as a sequence of steps, one per tap. Awake sets the fade to black, and
 * Start fades in, starts the heartbeat sound and shows the first label with its cursor and tap
 * surface. Each TapScreen call hides the cursor, the tap surface and the current label, then
 * advances opcnt. Depending on the new step it plays tweens, swaps the background under a fade, or
 * fades out and loads Stage01. The coroutines each show the next label and only then turn the
 * cursor and tap surface back on. This prevents a tap from landing during a transition.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Openning : MonoBehaviour {
    /// <summary>
    /// Backgrounds indexed by backcnt; only IBackChange moves to the next one, at steps 5, 7 and
    /// 10, so reaching step 10 needs at least four entries.
    /// </summary>
    public List<GameObject> opscene;
    /// <summary>
    /// One label per step, indexed by opcnt; its Count sets how many taps pass before the stage
    /// loads.
    /// </summary>
    public List<GameObject> oplabel;
    public GameObject carsol;
    public TweenAlpha oldarm1;
    public TweenAlpha oldarm2;
    public TweenAlpha oldhead;
    public TweenAlpha boy3;
    public TweenAlpha boy4;
    public TweenAlpha boyfoot;
    public TweenAlpha ground;
    public TweenAlpha fox4;
    public TweenAlpha foxfoot;
    /// <summary>
    /// Tap surface that stays active only while waiting for input.
    /// </summary>
    public GameObject scrtap;

    public UI_Fade fade;

    /// <summary>
    /// opcnt is the current step and label index; backcnt is the current background index.
    /// </summary>
    int opcnt = 0, backcnt = 0;

    //画面暗転開始
    void Awake() {
        // Setting the fade to black before the first frame lets Start's FadeIn run from black to
        // clear.
        fade.Init();
        fade.i_fade.color = Color.black;
        fade.i_fade.start_color = Color.black;
        fade.i_fade.end_color = Color.clear;
    }

    IEnumerator Start() {
        //暗転解除
        yield return StartCoroutine(fade.FadeIn(3.0f));

        //心音
        AudioController.Play("hearth");

        //ラベル表示
        yield return new WaitForSeconds(1.0f);
        oplabel[opcnt].SetActive(true);

        yield return new WaitForSeconds(0.2f);
        //続ける
        carsol.SetActive(true);

        //スクリーンタップ可能
        scrtap.SetActive(true);
    }

    //次へ行く時
    public void TapScreen() {
        //カーソル、スクリーンタップ不可能
        scrtap.SetActive(false);
        carsol.SetActive(false);

        //ラベルを消す
        oplabel[opcnt].SetActive(false);

        //現在背景を１つ進める
        opcnt++;

        //まだラベルがあれば
        if (opcnt < oplabel.Count) {
            //振り向くまで
            if (opcnt != 5 && opcnt != 7 && opcnt != 10) {
                //トゥイーン再生
                if (opcnt == 1) {
                    oldarm1.PlayForward();
                    oldarm2.PlayForward();
                    oldhead.PlayForward();
                } else if (opcnt == 3) {
                    oldarm1.PlayReverse();
                    oldarm2.PlayReverse();
                    oldhead.PlayReverse();
                } else if (opcnt == 6) {
                    // Step 6 slides the current background and returns early, because IBackTween
                    // shows the label after the slide.
                    opscene[backcnt].GetComponent<TweenPosition>().PlayForward();
                    StartCoroutine(IBackTween());
                    return;
                } else if (opcnt == 9) {
                    boy3.PlayForward();
                } else if (opcnt == 11) {
                    boy4.PlayForward();
                    boyfoot.PlayForward();
                    // Step 11 also returns early; IBoyAfter shows the label after the foot and
                    // ground tweens.
                    StartCoroutine(IBoyAfter());
                    return;
                } else if (opcnt == 12) {
                    fox4.PlayForward();
                    foxfoot.PlayForward();
                }

                // The remaining steps show their label at once.
                oplabel[opcnt].SetActive(true);
                StartCoroutine(ILabelAfter());
            }
            //振り向いたらちょっと待つ
            else {
                StartCoroutine(IBackChange());
            }
        } else {
            // Reached on the tap after the last label.
            StartCoroutine(IStageMove());
        }
    }

    //待機後
    IEnumerator ILabelAfter() {
        yield return new WaitForSeconds(0.2f);
        //続ける
        carsol.SetActive(true);

        //スクリーンタップ可能
        scrtap.SetActive(true);
    }

    //振り返った時
    IEnumerator IBackTween() {
        yield return new WaitForSeconds(2.2f);

        //ラベル表示
        oplabel[opcnt].SetActive(true);

        yield return new WaitForSeconds(0.2f);

        //続ける
        carsol.SetActive(true);

        //スクリーンタップ可能
        scrtap.SetActive(true);
    }

    IEnumerator IBoyAfter() {
        // Waits 2.5 s, then 2.2 s more, so the label appears 4.9 s after the tap.
        yield return new WaitForSeconds(2.5f);

        boyfoot.PlayReverse();
        ground.PlayForward();

        yield return new WaitForSeconds(2.2f);

        //ラベル表示
        oplabel[opcnt].SetActive(true);

        yield return new WaitForSeconds(0.2f);

        //続ける
        carsol.SetActive(true);

        //スクリーンタップ可能
        scrtap.SetActive(true);
    }

    //振り返った時
    IEnumerator IBackChange() {
        //画面暗転
        yield return StartCoroutine(fade.FadeOut(2.0f));

        // The heartbeat stops only at the first background change, while the screen is dark, and
        // the opening music starts once it is visible again.
        if (opcnt == 5) {
            AudioController.Stop("hearth", 1.0f);
        }

        //後ろに消して
        opscene[backcnt].SetActive(false);

        //現在背景を１つ進める
        backcnt++;

        //変えた後表示して
        opscene[backcnt].SetActive(true);

        yield return new WaitForSeconds(0.3f);

        //暗転解除
        yield return StartCoroutine(fade.FadeIn(2.0f));

        if (opcnt == 5) {
            AudioController.Play("op");
        }

        yield return new WaitForSeconds(0.2f);

        //ラベル表示
        oplabel[opcnt].SetActive(true);

        yield return new WaitForSeconds(0.2f);

        //続ける
        carsol.SetActive(true);

        //スクリーンタップ可能
        scrtap.SetActive(true);
    }

    //ステージへ
    IEnumerator IStageMove() {
        //暗転
        yield return StartCoroutine(fade.FadeOut(2.0f));

        // The extra 2 s wait lets the music fade finish before the scene load ends the scene.
        AudioController.Stop("op", 2.0f);

        yield return new WaitForSeconds(2.0f);

        SceneManager.LoadScene("Stage01");
    }
}
