/*
 * Drives stage 4 as a chain of item gimmicks on top of GameManager. The persimmon feeds the crow,
 * which yields the hook and the seed; the seed goes to the squirrel, the handle opens the well
 * door, and a four-button code opens the well box. Rope, branch and hook combine in either order
 * into a rod, and casting it into the river lets StageUpdate roll for a fish. Giving the fish
 * starts a givecnt count that BackBtnAction advances to StageClear. Boolean fields mark finished
 * steps, and animated steps hide tool buttons and raise up_screen.allblocker until a coroutine or
 * CrowAnimaFinish restores them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Manager04 : GameManager
{
    [Header("St04変数")]
    [SerializeField] private St04Obj st04;
    [SerializeField] private St04UpObj st04up;
    [SerializeField] private St04ColObj st04col;
    [SerializeField] private St04TweenObj st04tween;
    [System.Serializable]
    public class St04Obj
    {
        public GameObject itempersimmon;
        public GameObject welldooropen;
        public GameObject doorhandle;
        public GameObject welldoorclose;
        public GameObject squirre1, squirre2;
        public GameObject givefish;
        public GameObject crowbefore;
        public Animator crow;
    }
    [System.Serializable]
    public class St04UpObj
    {
        public GameObject itemhandle;
        public GameObject ginkgopersimmon;
        public GameObject doorhandle;
        public GameObject itemrope;
        public GameObject wellboxopen;
        public GameObject ginkgohook;
        public List<GameObject> rivers;
        public Animator river;
    }
    [System.Serializable]
    public class St04ColObj
    {
        public Collider rivercol;
        public Collider squirrecol;
        public List<Collider2D> btncols;
    }
    [System.Serializable]
    public class St04TweenObj
    {
        public TweenAlpha crow1, crow2;
        public TweenAlpha squirre1, squirre2;
        public TweenAlpha squirreeat;
        public List<TweenColor> btns;
    }
    /// <summary>
    /// pushes collects button indexes in press order. answers is the four-press code, so the
    /// solution is InputBtn03, InputBtn01, InputBtn02, InputBtn04 (indexes 2, 0, 1, 3).
    /// </summary>
    List<int> pushes = new List<int>(), answers = new List<int> { 2, 0, 1, 3 };
    /// <summary>
    /// Stays 0 until the fish is given, becomes 1 in OnScr05ItemUse, and BackBtnAction then moves
    /// it to 2 and 3.
    /// </summary>
    int givecnt;
    bool isonhandle;
    /// <summary>
    /// isinrope lets StageUpdate roll for a fish. isfishmove blocks further rolls while a river
    /// animation runs, until FishMoveFinished clears it. isfishget also stops rolls when set.
    /// </summary>
    bool isinrope, isfishmove, isfishget;
    bool isboxinput;
    bool islineget;
    bool iscrowup, issquirreup,iscrowok;

    protected override IEnumerator Start()
    {
        ItemGet("item_64_branch",false,false);
        yield return StartCoroutine(base.Start());
        ui.tool.action.obj.SetActive(true);
        ui.tool.move.obj.SetActive(true);
        yield return new WaitForSeconds(0.01f);
        AudioController.PlayMusic("bgm");
        UpscreenShow("Up_Text","upscreen", false);
        TextShow("ステージ04セリフ",0,true);
    }
    protected override void StageUpdate()
    {
        // Each call rolls Random.Range(0, 10), an int from 0 to 9. A 5 (1 in 10) plays fishhit, a
        // 1 or 8 (2 in 10) plays fishdummy, and the other seven values do nothing. Either
        // animation sets isfishmove, so no new roll happens until FishMoveFinished.
        if (isinrope && !isfishget && !isfishmove)
        {
            int r = Random.Range(0, 10);
            if(r == 5)
            {
                isfishmove = true;
                st04up.river.Play("fishhit");
            }
            else if(r == 1 ||  r == 8)
            {
                isfishmove = true;

                st04up.river.Play("fishdummy");
            }
        }
    }
    protected override void Gimmic(Transform obj3d = null, Transform obj2d = null)
    {
        base.Gimmic(obj3d, obj2d);
        string ob_name = string.Empty;
        string ob_name2d = string.Empty;

        if(obj3d  != null)
        {
            ob_name = obj3d.name;
        }
        if(obj2d != null)
        {
            ob_name2d = obj2d.name;
            Debug.Log(ob_name2d);
            // Each of the four keypad buttons records its index, plays its flash tween and
            // disables every button collider, so no second press lands until IBtnAfter has
            // finished. The four branches differ only in the index.
            if(ob_name2d == "InputBtn01")
            {
                AudioController.Play("btn");
                pushes.Add(0);
                st04tween.btns[0].PlayForward();
                for (int i = 0; i < st04col.btncols.Count; i++)
                {
                    st04col.btncols[i].enabled = false;
                }
                StartCoroutine(IBtnAfter(0));
            }
            else if (ob_name2d == "InputBtn02")
            {
                AudioController.Play("btn");
                pushes.Add(1);
                st04tween.btns[1].PlayForward();
                for (int i = 0; i < st04col.btncols.Count; i++)
                {
                    st04col.btncols[i].enabled = false;
                }
                StartCoroutine(IBtnAfter(1));
            }
            else if (ob_name2d == "InputBtn03")
            {
                AudioController.Play("btn");
                pushes.Add(2);
                st04tween.btns[2].PlayForward();
                for (int i = 0; i < st04col.btncols.Count; i++)
                {
                    st04col.btncols[i].enabled = false;
                }
                StartCoroutine(IBtnAfter(2));
            }
            else if (ob_name2d == "InputBtn04")
            {
                AudioController.Play("btn");
                pushes.Add(3);
                st04tween.btns[3].PlayForward();
                for (int i = 0; i < st04col.btncols.Count; i++)
                {
                    st04col.btncols[i].enabled = false;
                }
                StartCoroutine(IBtnAfter(3));
            }
        }    
    }
    IEnumerator IBtnAfter(int num)
    {
        // Holds the flash for 0.2 s, reverses it, then waits 0.1 s more, so InputCheck runs after
        // the button animation.
        yield return new  WaitForSeconds(0.2f);
        st04tween.btns[num].PlayReverse();
        yield return new WaitForSeconds(0.1f);
        InputCheck();
    }
    void InputCheck()
    {
        // The code is judged only once four presses are stored. Before that the buttons are
        // re-enabled, e.g. after pushes [2, 0] the colliders come back for the third press.
        if(pushes.Count == answers.Count)
        {
            // On a match the colliders stay disabled, so the solved keypad takes no more input.
            if (MyExtention.ListEqual(pushes,answers))
            {
                AudioController.Play("open");
                InputAfter();
            }
            else
            {
                // A wrong sequence is cleared at once so the next try starts empty. All buttons
                // flash while ICheckNg keeps them locked.
                pushes.Clear();
                for (int i = 0; i < st04tween.btns.Count; i++)
                {
                    st04tween.btns[i].PlayForward();
                }
                StartCoroutine(ICheckNg());
            }
        }
        else
        {
            for (int i = 0; i < st04col.btncols.Count; i++)
            {
                st04col.btncols[i].enabled = true;
            }
        }

    }
    IEnumerator ICheckNg()
    {
        yield return new WaitForSeconds(0.5f);
        for (int i = 0; i < st04tween.btns.Count; i++)
        {
            st04tween.btns[i].PlayReverse();
        }
        yield return new WaitForSeconds(0.3f);
        // Input returns 0.8 s after a wrong code: 0.5 s of flash, then 0.3 s after the flash is
        // reversed.
        for (int i = 0; i < st04col.btncols.Count; i++)
        {
            st04col.btncols[i].enabled = true;
        }

    }
    public override void LocationEvent(int screen_num)
    {
        base.LocationEvent(screen_num);
    }
    public override void BackBtnAction()
    {
        base.BackBtnAction();
        // After the fish is given (givecnt 1), the first back press shows text 44 and the next
        // starts StageClear. Once givecnt reaches 3, later presses do nothing here.
        if (givecnt == 1)
        {
            givecnt++;
            UpscreenShow("Up_Text", "upscreen", false);
            TextShow("ステージ04セリフ", 44, true);
        }
        else if(givecnt == 2)
        {
            givecnt++;
            // ステージクリア時の処理
            StartCoroutine(StageClear());
        }
    }
    /// <summary>
    /// The OnUpItem handlers for fish, persimmon, seed and rod only show one text entry each.
    /// </summary>
    public void OnUpItemFish()
    {
        TextShow("ステージ04セリフ", 39, true);
    }
    public void OnUpItemPersimmon()
    {
        TextShow("ステージ04セリフ", 17, true);

    }
    public void OnUpItemSeed()
    {
        TextShow("ステージ04セリフ", 21, true);
    }
    public void OnUpItemrod()
    {
        TextShow("ステージ04セリフ", 37, true);
    }
    public void OnItemPersimmon()
    {
        ItemGet("item_64_persimmon", false, true);
        st04.itempersimmon.SetActive(false);
        UpscreenShow("item_64_persimmon","upscreen", false);
        TextShow("アイテムゲット時St04",0,true);
    }
    public void OnScr00GinkgoSt04()
    {
        OnScr00Ginkgo();
        // iscrowup limits text 7 to the first call, while OnScr00Ginkgo still runs every time.
        if (!iscrowup)
        {
            iscrowup = true;
            TextShow("ステージ04セリフ", 7, true);
        }
    }
    public void OnUpGinkgoSt04()
    {
        // Once iscrowok is set, taps do nothing. Before that the step needs the persimmon entry
        // with the _u suffix in item_state; otherwise text 10 shows.
        if (!iscrowok)
        {
            if (item.item_state.Contains("item_64_persimmon_u"))
            {
                iscrowok = true;
                TextShow("ステージ04セリフ", 19, false);
                ItemUse("item_64_persimmon");
                // Top and action tools stay hidden and allblocker stays raised until
                // CrowAnimaFinish runs. The move tool is hidden later in IGinkgoCrow.
                ui.tool.top.obj.SetActive(false);
                ui.tool.action.obj.SetActive(false);
                up_screen.allblocker.SetActive(true);
                st04up.ginkgopersimmon.SetActive(true);
                StartCoroutine(IGinkgoCrow());
            }
            else
            {
                TextShow("ステージ04セリフ", 10, true);
            }
        }
     
    }
    /// <summary>
    /// Timeline: after 0.8 s the crow tweens fade in with the eat sound. 1.5 s later the persimmon
    /// fades and the crows fade out. 1.5 s later the upscreen closes. After another 0.5 s the
    /// ginkgo hook and the waiting crow are hidden and the crow animator plays move.
    /// </summary>
    IEnumerator IGinkgoCrow()
    {
        yield return new WaitForSeconds(0.8f);
        AudioController.Play("eat");
        st04tween.crow1.PlayForward();
        st04tween.crow2.PlayForward();
        yield return new WaitForSeconds(1.5f);
        st04up.ginkgopersimmon.GetComponent<TweenAlpha>().PlayForward();
        st04tween.crow1.PlayReverse();
        st04tween.crow2.PlayReverse();
        yield return new WaitForSeconds(1.5f);
        AudioController.Play("corw");
        UpscreenClose(true);
        st04tween.crow1.gameObject.SetActive(false);
        st04tween.crow2.gameObject.SetActive(false);
        ui.tool.move.obj.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        AudioController.Play("flap");
        st04up.ginkgohook.SetActive(false);
        st04.crowbefore.SetActive(false);
        st04.crow.Play("move");
    }
    /// <summary>
    /// Lowers the blocker, shows the top tool, and grants the hook and the seed together, showing
    /// both through Up_ItemPersimmonHook.
    /// </summary>
    public void CrowAnimaFinish()
    {
        ui.tool.top.obj.SetActive(true);
        up_screen.allblocker.SetActive(false);
        ItemGet("item_64_hook", false, true);
        ItemGet("item_64_persimmon_seed", false, true);
        st04.crow.gameObject.SetActive(false);
        UpscreenShow("Up_ItemPersimmonHook","upscreen", false);
        TextShow("アイテムゲット時St04", 2, true);
    }
    public void OnScr02TreeSt04()
    {
        OnScr02Tree();
        if (!issquirreup)
        {
            issquirreup = true;
            TextShow("ステージ04セリフ", 12, true);
        }
    }
    public void OnUpSquirre()
    {
        // The seed is checked first, so it takes priority. Holding only the persimmon gives text
        // 53, and anything else gives text 15.
        if (item.item_state.Contains("item_64_persimmon_seed_u"))
        {
            TextShow("ステージ04セリフ", 25, true);
            ItemUse("item_64_persimmon_seed");
            ui.tool.top.obj.SetActive(false);
            ui.tool.action.obj.SetActive(false);
            up_screen.allblocker.SetActive(true);
            st04.squirre1.SetActive(false);
            st04.squirre2.SetActive(true);
            st04tween.squirre1.PlayForward();
            st04tween.squirre2.PlayForward();
            // Disabling squirrecol keeps the squirrel from being tapped again, so the seed is used
            // only once.
            st04col.squirrecol.enabled = false;
            StartCoroutine(ISquirreAfter());
        }
        else if (item.item_state.Contains("item_64_persimmon_u"))
        {
            TextShow("ステージ04セリフ", 53, true);
        }
        else
        {
            TextShow("ステージ04セリフ", 15, true);
        }
 
    }
    /// <summary>
    /// Controls return 1.2 s after the seed is used, as the eating fade starts.
    /// </summary>
    IEnumerator ISquirreAfter()
    {
        yield return new WaitForSeconds(1.2f);
        st04tween.squirreeat.PlayForward();
        ui.tool.top.obj.SetActive(true);
        ui.tool.action.obj.SetActive(true);
        up_screen.allblocker.SetActive(false);
    }
    public void OnItemHandle()
    {
        ItemGet("item_64_handle", false, true);
        st04up.itemhandle.SetActive(false);
        UpscreenShow("item_64_handle", "upscreen", false);
        TextShow("アイテムゲット時St04", 4, true);
    }
    public void OnWellScr04()
    {
        // isonhandle picks the close-up: the door view until the handle is fitted, then the well
        // view.
        if (!isonhandle)
        {
            UpscreenShow("Up_Scr04_Door", "upscreen", true);
        }
        else
        {
            UpscreenShow("Up_Scr04_Well","upscreen", true);
        }
    }
    public void OnUpScr04Box()
    {
        // Opening the keypad clears pushes, so a half-entered code from an earlier visit is
        // dropped. Once solved, taps only toggle the open box.
        if (!isboxinput)
        {
            pushes.Clear();
            UpscreenShow("Up_Scr04_Well_Input", "upscreen", true);
        }
        else
        {
            AudioController.Play("paka");
            st04up.wellboxopen.SetActive(!st04up.wellboxopen.activeSelf);
        }
    }
    /// <summary>
    /// Reached only from a matching code. Locks the tools and input for the length of IInputAfter.
    /// </summary>
    void InputAfter()
    {
        ui.tool.top.obj.SetActive(false);
        ui.tool.action.obj.SetActive(false);
        up_screen.allblocker.SetActive(true);
        StartCoroutine(IInputAfter());
    }
    IEnumerator IInputAfter()
    {
        // Leaves the keypad through UpscreenBack after 0.8 s. After 0.8 s more it sets isboxinput
        // and shows the open box, so OnUpScr04Box switches to toggling it.
        yield return new WaitForSeconds(0.8f);
        UpscreenBack();
        yield return new WaitForSeconds(0.8f);
        AudioController.Play("paka");
        isboxinput = true;
        st04up.wellboxopen.SetActive(true);
        ui.tool.top.obj.SetActive(true);
        ui.tool.action.obj.SetActive(true);
        up_screen.allblocker.SetActive(false);
    }
    public void OnUpScr04Well()
    {
        // With the handle marked, the handle is used up, both door-handle objects appear, and
        // isonhandle switches OnWellScr04 to the well view. Otherwise common text 14 shows.
        if (item.item_state.Contains("item_64_handle_u"))
        {
            AudioController.Play("con_obj");
            TextShow("ステージ04セリフ", 27, true);
            ItemUse("item_64_handle");
            ui.tool.top.obj.SetActive(false);
            ui.tool.action.obj.SetActive(false);
            up_screen.allblocker.SetActive(true);
            st04.doorhandle.SetActive(true);
            st04up.doorhandle.SetActive(true);
            isonhandle = true;
            StartCoroutine(IDoorOpen());
        }
        else
        {
            TextShow("共通セリフ", 14, true);
        }
 
    }
    /// <summary>
    /// Closes the close-up after 1 s and swaps the closed door for the open one 0.8 s later. It
    /// then shows all three tool groups and removes the blocker.
    /// </summary>
    IEnumerator IDoorOpen()
    {
        yield return new WaitForSeconds(1);
        UpscreenClose(true);
        ui.tool.move.obj.SetActive(false);
        yield return new WaitForSeconds(0.8f);
        AudioController.Play("open");
        st04.welldoorclose.SetActive(false);
        st04.welldooropen.SetActive(true);
        ui.tool.top.obj.SetActive(true);
        ui.tool.move.obj.SetActive(true);
        up_screen.allblocker.SetActive(false);
    }
    public void OnItemRope()
    {
        ItemGet("item_64_rope", false, true);
        st04up.itemrope.SetActive(false);
        UpscreenShow("item_64_rope", "upscreen", false);
        TextShow("アイテムゲット時St04", 6, true);
    }
    public void OnUpItemRope()
    {
        // islineget lets the line come from the rope only once; later taps do nothing. The rope
        // itself is not used up here.
        if (!islineget)
        {
            islineget = true;
            ItemGet("item_64_line", false, true);
            UpscreenClose(true);
            UpscreenShow("item_64_line", "upscreen", false);
            TextShow("アイテムゲット時St04", 8, true);
        }
    }
    /// <summary>
    /// Rod assembly: branch plus line gives rod1, hook plus line gives rod2, and rod1 plus hook or
    /// rod2 plus branch gives the finished rod. Each tap handler checks which partner carries _u in
    /// item_state, so the result is the same whichever item is tapped. For example, tapping the
    /// branch with the line marked gives rod1, the same as tapping the line with the branch marked.
    /// </summary>
    public void OnUpItemBranch()
    {
        if (item.item_state.Contains("item_64_line_u"))
        {
            ItemUse("item_64_line");
            ItemUse("item_64_branch");
            ItemGet("item_64_rod1", false, true);
            UpscreenClose(true);
            UpscreenShow("item_64_rod1", "upscreen", false);
            TextShow("ステージ04セリフ", 33, true);
        }
        else if(item.item_state.Contains("item_64_rod2_u"))
        {
            ItemUse("item_64_branch");
            ItemUse("item_64_rod2");
            ItemGet("item_64_rod", false, true);
            UpscreenClose(true);
            UpscreenShow("item_64_rod", "upscreen", false);
            TextShow("アイテムゲット時St04", 10, true);
        }
        else
        {
            TextShow("ステージ04セリフ", 51, true);
        }
    }
    public void OnUpItemHook()
    {
        if (item.item_state.Contains("item_64_line_u"))
        {
            ItemUse("item_64_hook");
            ItemUse("item_64_line");
            ItemGet("item_64_rod2", false, true);
            UpscreenClose(true);
            UpscreenShow("item_64_rod2", "upscreen", false);
            TextShow("ステージ04セリフ", 33, true);
        }
        else if(item.item_state.Contains("item_64_rod1_u"))
        {
            ItemUse("item_64_hook");
            ItemUse("item_64_rod1");
            ItemGet("item_64_rod", false, true);
            UpscreenClose(true);
            UpscreenShow("item_64_rod", "upscreen", false);
            TextShow("アイテムゲット時St04", 10, true);
        }
        else
        {
            TextShow("ステージ04セリフ", 23, true);
        }
    }
    public void OnUpItemLine()
    {
        if (item.item_state.Contains("item_64_branch_u"))
        {
            ItemUse("item_64_line");
            ItemUse("item_64_branch");
            ItemGet("item_64_rod1", false, true);
            UpscreenClose(true);
            UpscreenShow("item_64_rod1", "upscreen", false);
            TextShow("ステージ04セリフ", 33, true);
        }
        else if (item.item_state.Contains("item_64_hook_u"))
        {
            ItemUse("item_64_hook");
            ItemUse("item_64_line");
            ItemGet("item_64_rod2", false, true);
            UpscreenClose(true);
            UpscreenShow("item_64_rod2", "upscreen", false);
            TextShow("ステージ04セリフ", 33, true);
        }
        else
        {
            TextShow("ステージ04セリフ", 31, true);
        }
    }
    public void OnUpItemRod01()
    {
        if (item.item_state.Contains("item_64_hook_u"))
        {
            ItemUse("item_64_hook");
            ItemUse("item_64_rod1");
            ItemGet("item_64_rod", false, true);
            UpscreenClose(true);
            UpscreenShow("item_64_rod", "upscreen", false);
            TextShow("アイテムゲット時St04", 10, true);
        }
        else
        {
            TextShow("ステージ04セリフ", 35, true);
        }
    }
    public void OnUpItemRod02()
    {
        if (item.item_state.Contains("item_64_branch_u"))
        {
            ItemUse("item_64_branch");
            ItemUse("item_64_rod2");
            ItemGet("item_64_rod", false, true);
            UpscreenClose(true);
            UpscreenShow("item_64_rod", "upscreen", false);
            TextShow("アイテムゲット時St04", 10, true);
        }
        else
        {
            TextShow("ステージ04セリフ", 35, true);
        }
    }
    public void OnUpRiverRodeUse()
    {
        // Casting uses up the rod and disables rivercol so it cannot be cast twice. IRopeFinished
        // sets isinrope 2 s later, which starts the rolls in StageUpdate.
        if (item.item_state.Contains("item_64_rod_u"))
        {
            AudioController.Play("drop");
            ItemUse("item_64_rod");
            st04col.rivercol.enabled = false;
            st04up.river.Play("roduse");
            StartCoroutine(IRopeFinished());
        }
        else
        {
            TextShow("共通セリフ", 10, true);
        }
    }
    IEnumerator IRopeFinished()
    {
        yield return new WaitForSeconds(2.0f);
        isinrope = true;
    }
    public void FishMoveFinished()
    {
        isfishmove = false;
    }
    /// <summary>
    /// Disables the river animator and hides every river object once the fish is caught.
    /// </summary>
    public void OnFishHit()
    {
        ItemGet("item_64_fish1", false, true);
        st04up.river.enabled = false;
        for (int i = 0; i < st04up.rivers.Count; i++)
        {
            st04up.rivers[i].SetActive(false);
        }
        UpscreenShow("item_64_fish1", "upscreen", false);
        TextShow("アイテムゲット時St04", 12, true);
    }
    public void OnScr05ItemUse()
    {
        // Giving the fish moves givecnt from 0 to 1 and hides the top tool. The following back
        // presses are handled in BackBtnAction.
        if (item.item_state.Contains("item_64_fish1_u"))
        {
            AudioController.Play("put");
            givecnt++;
            ui.tool.top.obj.SetActive(false);
            ItemUse("item_64_fish1");
            st04.givefish.SetActive(true);
            UpscreenShow("Up_Text", "upscreen", false);
            TextShow("ステージ04セリフ", 41, true);
        }
    }
}
