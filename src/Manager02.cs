//////////////////////////////////
// Stage_02
// snow tower
//////////////////////////////////
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//全体をまとめる、UI・データ、など
public class Manager02 : GameManager
{
    //1ステージ用

    [Header("St02変数")]
    [SerializeField]
    private St02Obj st02;
    [System.Serializable]
    public class St02Obj
    {
        public GameObject itembranch;
        public GameObject givesnow;
    }
    [SerializeField]
    private St02UpObj st02up;
    [System.Serializable]
    public class St02UpObj
    {
        public GameObject itembranch; //枝入手
        public GameObject branchleaf; //枝の葉っぱ
        public GameObject itemsnow; //雪玉
        public List<GameObject> okroot;
        public List<GameObject> ngroot;
        public List<GameObject> snowobjs;
    }
    [SerializeField]
    private St02ColObj st02col;
    [System.Serializable]
    public class St02ColObj
    {
        public GameObject snowupcol;   //下画面で雪玉を召喚するオブジェクト
    }
    [SerializeField]
    private St02TweenObj st02tween;
    [System.Serializable]
    public class St02TweenObj {}
    //1ステージ用

    //進行用
    private int branchcnt;
    /// <summary>
    /// snowbollcnt and givecnt, like branchcnt above, go 0, 1, 2: an item event raises one to 1,
    /// and the next BackBtnAction shows its follow-up text and raises it to 2 so that text appears
    /// once.
    /// </summary>
    private int snowbollcnt;
    private int givecnt;
    /// <summary>
    /// Index of the current step on the Screen_10 root route, shared by okroot and ngroot.
    /// </summary>
    private int rootcnt;
    private int snowcnt;
    /// <summary>
    /// Set by a wrong arrow and kept until the back button resets the route, so every later step
    /// follows the ngroot images whichever arrow is pressed.
    /// </summary>
    private bool isrootng;
    /// <summary>
    /// Set when the correct route finishes; it sends the mountain to Screen_11 and stops
    /// LocationEvent re-showing route images.
    /// </summary>
    private bool isrootok;
    //進行用

    protected override IEnumerator Start()
    {
        // Base setup runs to completion before the stage's tools, text and music are shown.
        yield return StartCoroutine(base.Start());
        ui.tool.action.obj.SetActive(true);
        ui.tool.move.obj.SetActive(true);
        yield return new WaitForSeconds(0.01f);
        UpscreenShow("Up_Text", "upscreen", false);
        TextShow("ステージ02セリフ", 0, true);
        AudioController.PlayMusic("bgm");
    }

    protected override void StageUpdate()
    {
        
    }

    protected override void Gimmic(Transform obj3d = null, Transform obj2d = null)
    {
        base.Gimmic(obj3d, obj2d);
        string gimmic3d = string.Empty;
        string gimmic2d = string.Empty;
        if (obj3d != null)
        {
            gimmic3d = obj3d.name;
        }
        if (obj2d != null)
        {
            gimmic2d = obj2d.name;
            Debug.Log(gimmic2d);
        }
    }

    public override void LocationEvent(int screen_num)
    {
        base.LocationEvent(screen_num);
        switch (screen_num)
        {
            case 1:
                if (!isrootok)
                {
                    // Re-enables the okroot image for the step rootcnt points at while the route
                    // is unfinished.
                    st02up.okroot[rootcnt].SetActive(true);
                }
                break;
            default:break;
        }
    }

    public override void BackBtnAction()
    {
        base.BackBtnAction();

        //木のルートをクリアしていない
        if (rootcnt == st02up.ngroot.Count && isrootng)
        {
            // Reached only after a wrong route has been walked to its end: the route restarts from
            // step 0 on Screen_01.
            rootcnt = 0;
            LocationMove("Screen_01");
            isrootng = false;
        }
        // Example: after OnItemBranch sets branchcnt to 1, the next back press shows text 14 and
        // makes it 2, so later presses skip it.
        if (branchcnt == 1)
        {
            branchcnt++;
            TextShow("ステージ02セリフ", 14, true);
        }
        if (snowbollcnt == 1)
        {
            snowbollcnt++;
            UpscreenClose(true);
            UpscreenShow("Up_Text", "upscreen", false);
            TextShow("ステージ02セリフ", 22, true);
        }
        // givecnt 1 is set by OnScr05ItemUse; that back press shows text 30, and the press after
        // it, with givecnt 2, starts StageClear.
        if (givecnt == 1)
        {
            givecnt++;
            UpscreenShow("Up_Text", "upscreen", false);
            TextShow("ステージ02セリフ", 30, true);
        }
        else if (givecnt == 2)
        {//クリア
            StartCoroutine(StageClear());
        }
    }

    //バスケットアイテム調べた時
    public void OnItemBascket()
    {
        TextShow("ステージ02セリフ", 38, true);
    }

    //木の切り株を調べた時
    public void OnScr01WoodSt02()
    {
        OnScr01WoodStump();
        TextShow("ステージ02セリフ", 7, true);
    }

    public void OnScr01Mount()
    {
        // The mountain leads to the route puzzle until isrootok is set, then straight to
        // Screen_11.
        if (!isrootok)
        {
            LocationMove("Screen_10");
        }
        else
        {
            LocationMove("Screen_11");
        }
    }

    //Screen10 左段(0)左ボタン
    public void OnScr10LeftArrow()
    {
        // Left is wrong at steps 0, 1 and 3 and right is wrong at steps 2 and 4, so the correct
        // route is right, right, left, right, left; other rootcnt values do nothing.
        switch (rootcnt)
        {
            case 0:
                isrootng = true;
                // The blocker stays up while IRootMove fades, and IRootMove lowers it at its
                // normal end.
                screen.blocker.SetActive(true);
                ui.tool.move.btn_center.SetActive(false);
                StartCoroutine(IRootMove());
                break;
            case 1:
                isrootng = true;
                screen.blocker.SetActive(true);
                StartCoroutine(IRootMove());
                break;
            case 2:
                screen.blocker.SetActive(true);
                StartCoroutine(IRootMove());
                break;
            case 3:
                isrootng = true;
                screen.blocker.SetActive(true);
                StartCoroutine(IRootMove());
                break;
            case 4:
                screen.blocker.SetActive(true);
                StartCoroutine(IRootMove());
                break;
            default:
                break;
        }
    }

    //Screen10 左段(0)右ボタン
    public void OnScr10RightArrow()
    {
        switch (rootcnt)
        {
            case 0:
                screen.blocker.SetActive(true);
                ui.tool.move.btn_center.SetActive(false);
                StartCoroutine(IRootMove());
                break;
            case 1:
                screen.blocker.SetActive(true);
                StartCoroutine(IRootMove());
                break;
            case 2:
                isrootng = true;
                screen.blocker.SetActive(true);
                StartCoroutine(IRootMove());
                break;
            case 3:
                screen.blocker.SetActive(true);
                StartCoroutine(IRootMove());
                break;
            case 4:
                isrootng = true;
                screen.blocker.SetActive(true);
                StartCoroutine(IRootMove());
                break;
            default:
                break;
        }
    }

    private IEnumerator IRootMove()
    {
        // A correct choice advances along okroot; after the last okroot step the stage moves to
        // Screen_11 and marks the route done.
        if (!isrootng)
        {
            AudioController.Play("move");
            yield return StartCoroutine(ui.fade.FadeOut(0.5f));
            st02up.okroot[rootcnt].SetActive(false);
            rootcnt++;
            if (rootcnt == st02up.okroot.Count)
            {
                screen.ScreenMove("Screen_11");
                ui.tool.ChangeBtnMove(screen.now_screen, GameEngine.stage_num);
                isrootok = true;
            }
            else
            {
                st02up.okroot[rootcnt].SetActive(true);
            }
        }
        else
        {
            // Wrong branch: hides both images of the current step and shows the next ngroot image;
            // after the last one it shows text 10 and returns before the fade-in, leaving
            // BackBtnAction to reset the route.
            st02up.okroot[rootcnt].SetActive(false);
            st02up.ngroot[rootcnt].SetActive(false);
            rootcnt++;
            if (rootcnt == st02up.ngroot.Count)
            {
                UpscreenShow("Up_Text", "upscreen", false);
                TextShow("ステージ02セリフ", 10, true);
                yield break;
            }
            AudioController.Play("move");
            yield return StartCoroutine(ui.fade.FadeOut(0.5f));
            st02up.ngroot[rootcnt].SetActive(true);
        }
        yield return new WaitForSeconds(0.3F);
        yield return StartCoroutine(ui.fade.FadeIn(0.5f));
        // True after the correct route has just completed, so text 12 accompanies arrival on
        // Screen_11.
        if (rootcnt == st02up.okroot.Count)
        {
            UpscreenShow("Up_Text", "upscreen", false);
            TextShow("ステージ02セリフ", 12, true);
        }
        screen.blocker.SetActive(false);
    }

    public void OnScr11Snow()
    {
        UpscreenShow("Up_Scr11_Snow", "upscreen", true);
    }

    public void OnItemBranch()
    {
        // Picking up the branch enables the snow-summoning collider and raises branchcnt to 1 for
        // BackBtnAction.
        branchcnt++;
        ItemGet("item_64_branch", false, true);
        st02.itembranch.SetActive(false);
        st02up.itembranch.SetActive(false);
        st02col.snowupcol.SetActive(true);
        UpscreenShow("item_64_branch", "upscreen", false);
        TextShow("アイテムゲット時St02", 0, true);
    }

    public void OnUpItemBranch()
    {
        if (st02up.branchleaf.activeSelf)
        {
            TextShow("ステージ02セリフ", 18, true);
        }
        else
        {
            TextShow("ステージ02セリフ", 25, true);
        }
    }

    public void OnUpSnow()
    {
        // Each call reveals the next snowobjs entry; with three entries, calls one to three reveal
        // them and call four grants the snowball and turns off the collider.
        if (snowcnt < st02up.snowobjs.Count)
        {
            AudioController.Play("snow");
            st02up.snowobjs[snowcnt].SetActive(true);
            snowcnt++;
        }
        else
        {
            ItemGet("item_64_snowball", false, true);
            st02up.itemsnow.SetActive(false);
            st02col.snowupcol.SetActive(false);
            UpscreenShow("item_64_snowball", "upscreen", false);
            TextShow("アイテムゲット時St02", 2, true);
        }
    }

    //下画面アイテム調べた時(雪玉のみ)
    public void OnUpItemSnow()
    {
        // Needs the branch state key with the _u suffix; the snowball becomes the parts item, the
        // leaf is removed so OnUpItemBranch switches from text 18 to text 25, and snowbollcnt
        // becomes 1.
        if (item.item_state.Contains("item_64_branch_u"))
        {
            snowbollcnt++;
            ItemUse("item_64_snowball");
            ItemGet("item_64_snowball_parts", false, true);
            UpscreenClose(true);
            st02up.branchleaf.SetActive(false);
            UpscreenShow("item_64_snowball_parts", "up_screen", false);
            TextShow("アイテムゲット時St02", 4, true);
        }
        else
        {
            TextShow("ステージ02セリフ", 20, true);
        }
    }

    public void OnScr05ItemUse()
    {
        // Giving the parts raises givecnt to 1 and shows the given snow; nothing happens without
        // the parts key.
        if (item.item_state.Contains("item_64_snowball_parts_u"))
        {
            AudioController.Play("put");
            ui.tool.top.obj.SetActive(false);
            ItemUse("item_64_snowball_parts");
            givecnt++;
            st02.givesnow.SetActive(true);
            UpscreenShow("Up_Text", "upscreen", false);
            TextShow("ステージ02セリフ", 27, true);
        }
    }
}
