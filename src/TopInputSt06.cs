/*
 * Three cycling dials: each press advances one dial's index, wrapping at its sprite count, and
 * shows the matching sprite. When all three equal the answer and stay that way for one second
 * while the chest input screen is up, a sound plays, the colliders are disabled and the manager is
 * notified once.
 */
using System.Collections.Generic;
using UnityEngine;

public class TopInputSt06 : MonoBehaviour {
    public Manager06 mana;
    private List<int> pushes;
    private List<int> answers;
    public List<SpriteController> btns;
    public List<Collider> btncols;

    private float nontime;

    private bool isclear; //クリアしてるかどうか
    private bool isok; //クリアしてればもう反応しなくする

    public TopInputSt06() {
        pushes = new List<int> { 0, 0, 0 };
        answers = new List<int> { 4, 3, 1 };
    }
    
    public void OnReset() {
        nontime = 0;
    }

    void Update() {
        // The hold timer advances only while this screen is shown.
        if (mana.up_screen.now_up == "Up_Scr08_ChestInput1") {
            if (isclear && !isok) {
                nontime += Time.deltaTime;
                if (nontime >= 1) {
                    AudioController.Play("open");
                    isok = true;
                    for (int i = 0; i < btncols.Count; i++) {
                        btncols[i].enabled = false;
                    }
                    mana.TopInputAfter();
                }
            }
        }
    }

    //-------上画面入力操作
    public void OnBtn(int num) {
        AudioController.Play("btn");
        pushes[num]++;
        // Wraps the index, e.g. with 5 sprites index 4 steps to 0.
        if (pushes[num] >= btns[num].sprite.Count) {
            pushes[num] = 0;
        }
        btns[num].ChangeNum(pushes[num]);
        InputCheck();
    }

    //-------入力正誤判定
    void InputCheck() {
        if (MyExtention.ListEqual(pushes, answers)) {
            isclear = true;
        } else {
            isclear = false;
            // Any mismatch restarts the one-second hold.
            nontime = 0;
        }
    }
}
