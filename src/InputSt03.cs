/*
 * Checks a five-press button code: each press is recorded and animated, and every button collider
 * stays off through a short pause. BtnCheck then compares the record with the answer sequence 3,
 * 1, 0, 1, 3. A match plays a sound and hands control to Manager03.InputAfter. A full-length
 * mismatch clears the record, flashes all buttons and hides the action tool until the flash ends.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

//入力用
public class InputSt03 : MonoBehaviour
{
    //マネージャー
    public Manager03 mana;
    //テクスチャをアニメートさせる※展開用
    public List<TweenColor> btns;
    public List<Collider> btncols;
    private List<int> pushes;
    private List<int> answers;
    private bool isclear;

    public InputSt03()
    {
        pushes = new List<int>();
        answers = new List<int> { 3, 1, 0, 1, 3 };
    }

    public void Init()
    {
        pushes.Clear(); //プッシュされたもの全削除
    }
    
    public void OnBtn(int num)
    {
        AudioController.Play("btn");
        btns[num].PlayForward();

        for (int i = 0; i < btncols.Count; i++)
        {
            // Colliders stay off until BtnCheck or INGAction re-enables them, so presses cannot
            // pile up during the 0.4 second animation.
            btncols[i].enabled = false;
        }
        pushes.Add(num);
        StartCoroutine(IBtnAfter(num));
    }

    private IEnumerator IBtnAfter(int num)
    {
        yield return new WaitForSeconds(0.2f);
        btns[num].PlayReverse();
        yield return new WaitForSeconds(0.2f);
        BtnCheck();
    }

    //正否判断
    void BtnCheck()
    {
        if (!isclear)
        {
            // Nothing is compared until five presses exist; for example 3, 1, 0, 1, 2 reaches
            // here, fails ListEqual and resets the record.
            if (pushes.Count == answers.Count)
            {
                if (pushes.ListEqual(answers))
                {
                    //クリア状態
                    AudioController.Play("open");
                    // Once cleared, later checks do nothing and the colliders stay disabled; Init
                    // does not reset this flag.
                    isclear = true;
                    mana.InputAfter();
                }
                else
                {
                    pushes.Clear();
                    //ActionObj → 正否待ち時非表示
                    mana.ui.tool.action.obj.SetActive(false);
                    //クリアしなかった場合
                    for (int i = 0; i < btns.Count; i++)
                    {
                        btns[i].PlayForward();
                    }
                    StartCoroutine(INGAction());
                }
            }
            else
            {
                for (int i = 0; i < btncols.Count; i++)
                {
                    btncols[i].enabled = true;
                }
            }
        }
    }

    //クリアしなかった動き
    private IEnumerator INGAction()
    {
        yield return new WaitForSeconds(0.8f);
        for (int i = 0; i < btns.Count; i++)
        {
            btns[i].PlayReverse();
        }
        yield return new WaitForSeconds(0.5f);

        //ActionObj → 非表示終了後表示
        mana.ui.tool.action.obj.SetActive(true);
        for (int i = 0; i < btncols.Count; i++)
        {
            btncols[i].enabled = true;
        }
    }
}
