/*
 * Three digit buttons form a code lock. Each press steps one digit and shows it. Once all three
 * match answers and stay matched for a full second while the chest input screen is up, the buttons
 * are disabled and Manager05.InputAfter runs.
 */
using System.Collections.Generic;
using UnityEngine;

public class InputSt05 : MonoBehaviour
{
    public Manager05 mana;
    public List<SpriteController> btnnums;
    public List<Collider> btncols;
    List<int> pushes = new List<int> { 0, 0, 0 }, answers = new List<int> { 3, 5, 3 };
    bool isclear, isok;
    float nontime;
    public void OnReset()
    {
        nontime = 0;
    }
    private void Update()
    {
        if(mana.up_screen.now_up == "Up_Scr08_ChestInput")
        {
            if (isclear && !isok)
            {
                nontime += Time.deltaTime;
                // isok makes this run only once, and any press that breaks the match resets
                // nontime.
                if(nontime >= 1)
                {
                    isok = true;
                    for (int i = 0; i < btncols.Count; i++)
                    {
                        btncols[i].enabled = false;
                    }
                    AudioController.Play("open");
                    mana.InputAfter();
                }
            }
        }
    }
    public void OnBtn(int num)
    {
        AudioController.Play("btn");
        pushes[num]++;
        // Wraps back to 0, e.g. 10 sprites give digits 0 to 9.
        if(pushes[num] >= btnnums[num].sprite.Count)
        {
            pushes[num] = 0;
        }
        btnnums[num].ChangeNum(pushes[num]);
        NumCheck();
    }
    void NumCheck()
    {
        if (MyExtention.ListEqual(pushes,answers))
        {
            isclear = true;

        }
        else
        {
            isclear = false;
            nontime = 0;
        }
    }
}
