/*
 * Handles a six-press button sequence. Each press plays a sound, animates the pressed button,
 * records its index and disables all button colliders, and the input is checked after a short
 * delay. Once six presses are recorded they are compared with the fixed answer list. A match marks
 * the puzzle clear and notifies the manager; a mismatch clears the record, flashes every button,
 * hides two tool UI objects and restores everything after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MidInputSt06 : MonoBehaviour {
    public Manager06 mana;
    public List<TweenColor> btns;
    public List<Collider> btncols;
    private List<int> pushes;
    private List<int> answers;

    private bool isclear; //クリアしてるかどうか
    private bool isok;

    public MidInputSt06() {
        pushes = new List<int>();
        // Expected press order; pushes must match it element for element.
        answers = new List<int> { 0, 2, 2, 0, 2, 1 }; //正解ボタン
    }
    
    /// <summary>
    /// Clears recorded presses so the sequence starts over; isclear is left unchanged.
    /// </summary>
    public void Init() {
        pushes.Clear();
    }

    //-----------ここから-----------
    #region 中央入力関連
    //-------中央入力操作
    public void OnBtn(int num) {
        AudioController.Play("btn");
        pushes.Add(num);
        btns[num].PlayForward();
        // Disabling every collider blocks further presses until InputCheck or INgAfter re-enables
        // them, so each press finishes its animation before the next is accepted.
        for (int i = 0; i < btncols.Count; i++) {
            btncols[i].enabled = false;
        }
        StartCoroutine(IInputAfter(num));
    }
    IEnumerator IInputAfter(int num) { //ちょいまち処理
        yield return new WaitForSeconds(0.2f);
        btns[num].PlayReverse();
        yield return new WaitForSeconds(0.1f);
        InputCheck();
    }
    //-------入力正誤判定
    void InputCheck() {
        if (!isclear) {
            //入力完了したとき
            if (pushes.Count == answers.Count) {
                if (MyExtention.ListEqual(pushes, answers)) { //正解
                    // Colliders are not re-enabled after a correct sequence, so the buttons stay
                    // inert from then on.
                    isclear = true;
                    mana.MidInputAfter();
                } else { //不正解
                    pushes.Clear();
                    for (int i = 0; i < btns.Count; i++) {
                        btns[i].PlayForward();
                    }
                    mana.ui.tool.top.obj.SetActive(false);
                    mana.ui.tool.action.obj.SetActive(false);
                    StartCoroutine(INgAfter());
                }
            } else {
                for (int i = 0; i < btncols.Count; i++) {
                    btncols[i].enabled = true;
                }
            }
        }
    }
    IEnumerator INgAfter() { //???の時間の処理
        yield return new WaitForSeconds(0.5f);
        for (int i = 0; i < btns.Count; i++) {
            btns[i].PlayReverse();
        }
        yield return new WaitForSeconds(0.3f);
        for (int i = 0; i < btncols.Count; i++) {
            btncols[i].enabled = true;
        }
        mana.ui.tool.top.obj.SetActive(true);
        mana.ui.tool.action.obj.SetActive(true);
    }
    #endregion
    //----------ここまで-----------
}
