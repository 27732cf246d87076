/*
 * Runs one puzzle stage on top of GameManager: each public handler checks a flag or an entry in
 * item.item_state, then plays a sound, uses or grants items, toggles matching objects in the scene
 * view (st06), the close-up view (st06up) and the tap targets (st06col), and shows a text line.
 * The bool flags and givecnt are the shared progress state, each set once by its own handler or
 * coroutine. Multi-step animations hide the top and action tools and raise up_screen.allblocker,
 * then restore all three when the coroutine ends. Giving the gold sets givecnt to 1, and the next
 * two back presses advance it to StageClear.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Manager06 : GameManager
{
    [Header("St06変数")]
    [SerializeField]
    private St06Obj st06;
    /// <summary>
    /// Scene-view objects; handlers turn each one on or off together with its st06up twin of the
    /// same name so both views show the same state.
    /// </summary>
    [System.Serializable]
    public class St06Obj
    {
        public GameObject itemlight;
        public GameObject itemhook;
        public GameObject hearthhole;
        public GameObject itembox;
        public GameObject floorlight;
        public GameObject doorblock;
        public GameObject kitbroom;
        public GameObject kitfire;
        public GameObject givegold;
    }
    /// <summary>
    /// Close-up copies plus close-up-only pieces such as drawer contents, the box states and the
    /// door nails.
    /// </summary>
    [SerializeField]
    private St06UpObj st06up;
    [System.Serializable]
    public class St06UpObj
    {
        public GameObject topdrawer;
        public GameObject middrawer;
        public GameObject itemnail;
        public GameObject itemlight;
        public GameObject itemhook;
        public GameObject hearthhole;
        public GameObject itembox;
        public GameObject boxclose;
        public GameObject boxopen;
        public GameObject itemgold;
        public GameObject itemflint;
        public GameObject floorlight;
        public GameObject itemkey;
        public GameObject doornail1;
        public GameObject doornail2;
        public GameObject doorblock;
        public GameObject kitbroom;
        public GameObject kitfire;
    }
    /// <summary>
    /// Open and closed tap targets for the two drawers are kept as pairs, with exactly one of each
    /// pair active after any drawer handler runs.
    /// </summary>
    [SerializeField]
    private St06ColObj st06col;
    [System.Serializable]
    public class St06ColObj
    {
        public GameObject topopen;
        public GameObject topclose;
        public GameObject midopen;
        public GameObject midclose;
        public GameObject kithole;
    }
    [SerializeField]
    private St06TweenObj st06tween;
    [System.Serializable]
    public class St06TweenObj
    {
    }

    /// <summary>
    /// Each back press calls OnReset on topinput; the mid-drawer input screen calls midinput.Init
    /// before it opens instead.
    /// </summary>
    public TopInputSt06 topinput;
    public MidInputSt06 midinput;


    int givecnt = 0;
    /// <summary>
    /// Set only at the end of ITopAfter and IMidAfter; until then, tapping a closed drawer opens
    /// its input screen instead of the drawer.
    /// </summary>
    bool istopinput = false;
    bool ismidinput = false;
    /// <summary>
    /// Set only after the door animation in IScr07Move finishes; from then on a door tap moves
    /// straight to screen 7.
    /// </summary>
    bool isnailout = false;
    bool isbankopen = false;
    /// <summary>
    /// Kitchen progress: isbroomin must be true before the flint step is checked, and isfire before
    /// the light step.
    /// </summary>
    bool isbroomin = false;
    bool isfire = false;
    /// <summary>
    /// Once true, the floor handler ignores further taps.
    /// </summary>
    bool islight = false;


    // ------------------------------
    // ステージ毎の初期化
    // ------------------------------
    protected override IEnumerator Start()
    {
        // The broom is granted before waiting for base.Start, with false as its third argument
        // where the pickups below pass true.
        ItemGet("item_64_broom_repairing", false, false);

        //ゲームマネージャーの初期化を待つ
        yield return StartCoroutine(base.Start());

        //各種初期化
        ui.tool.move.obj.SetActive(true);
        ui.tool.action.obj.SetActive(true);

        //参照エラー対策のためのwait
        yield return new WaitForSeconds(0.01f);

        //BGMの再生
        AudioController.PlayMusic("bgm");

        //ステージメッセージを表示
        UpscreenShow("Up_Text", "upscreen");
        // Entry 0 of the stage's line set is the opening message shown over the Up_Text screen.
        TextShow("ステージ06セリフ", 0);
    }

    // ------------------------------
    // 独自update
    // ------------------------------
    override protected void StageUpdate()
    {

    }

    // ------------------------------
    // 3d，2dのギミックからの読み込み
    // ------------------------------
    override protected void Gimmic(Transform obj3d = null, Transform obj2d = null)
    {
        // Base handling runs first; the names below default to empty strings when either transform
        // is null.
        base.Gimmic(obj3d, obj2d);

        string gimmic3d = string.Empty;
        string gimmic2d = string.Empty;


        if (obj3d != null) { gimmic3d = obj3d.name; }
        if (obj2d != null) { gimmic2d = obj2d.name; }
    }

    // ------------------------------
    // 移動先で読み込まれるイベント
    // ------------------------------
    public override void LocationEvent(int screen_num)
    {
        base.LocationEvent(screen_num);
    }

    public override void TapBtnAction(string text_gimmic = "")
    {
        base.TapBtnAction(text_gimmic);
    }

    // ------------------------------
    // 戻るボタンの機能
    // ------------------------------
    public override void BackBtnAction()
    {
        // topinput is reset on every back press, whatever the value of givecnt.
        base.BackBtnAction();

        topinput.OnReset();

        // Only values 1 and 2 act here, so back presses before the gold is given or after stage
        // clear only do the base work and the reset.
        if (givecnt == 1)
        {
            givecnt++;

            //次の目的地を表示する
            UpscreenShow("Up_Text", "upscreen");
            TextShow("ステージ06セリフ", 27);
        }
        else if (givecnt == 2)
        {
            givecnt++;
            StartCoroutine(StageClear());
        }




    }

    /// <summary>
    /// These inspect handlers only show a fixed line per item, with no change to state.
    /// </summary>
    public void OnUpItemNail()
    {
        TextShow("ステージ06セリフ", 6);
    }

    public void OnUpItemFireHook()
    {
        TextShow("ステージ06セリフ", 8);
    }

    public void OnUpItemLight()
    {
        if(item.item_state.Contains("item_64_flint_u"))
        {
            AudioController.Play("stone");
            TextShow("ステージ06セリフ", 16);
        }
        else
        {
            TextShow("ステージ06セリフ", 12);
        }
    }

    public void OnUpItemFlint()
    {
        TextShow("ステージ06セリフ", 14);
    }

    public void OnUpItemBroomDis()
    {
        TextShow("ステージ06セリフ", 18);
    }

    public void OnUpItemKey()
    {
        TextShow("ステージ06セリフ", 22);
    }

    /// <summary>
    /// Swaps the repairing broom for the disassembled one, closing the current up screen before
    /// opening the new item's screen.
    /// </summary>
    public void OnUpItemBroom()
    {
        ItemUse("item_64_broom_repairing");
        ItemGet("item_64_broom_disassembly", false, true);
        UpscreenClose(true);
        UpscreenShow("item_64_broom_disassembly");
        TextShow("アイテムゲット時St06", 12);
    }

    // 机 //////////////////////////////////////////////
    public void OnKimono1()
    {
        // Each kimono opens its own close-up image on the upscreen layer.
        UpscreenShow("Up_Scr08_Kimono01","upscreen",true);
    }
    public void OnKimono2()
    {
        UpscreenShow("Up_Scr08_Kimono02", "upscreen", true);
    }
    public void OnKimono3()
    {
        UpscreenShow("Up_Scr08_Kimono03", "upscreen", true);
    }

    /// <summary>
    /// Before the code is entered this opens the input screen; afterwards it swaps the closed
    /// target for the open one and shows the drawer contents. OnSt06TopDrawerOpen reverses that
    /// swap.
    /// </summary>
    public void OnSt06TopDrawerClose()
    {
        if(!istopinput)
        {
            UpscreenShow("Up_Scr08_ChestInput1", "upscreen",true);
        }
        else
        {
            AudioController.Play("oshiire");
            st06col.topclose.SetActive(false);
            st06col.topopen.SetActive(true);
            st06up.topdrawer.SetActive(true);
        }
    }

    public void OnSt06TopDrawerOpen()
    {
        AudioController.Play("oshiire");
        st06col.topclose.SetActive(true);
        st06col.topopen.SetActive(false);
        st06up.topdrawer.SetActive(false);
    }

    /// <summary>
    /// Input is blocked for the whole animation, 0.8 s plus 0.5 s, or 1.3 s in all, and ITopAfter
    /// lifts the block at its end.
    /// </summary>
    public void TopInputAfter()
    {
        ui.tool.top.obj.SetActive(false);
        ui.tool.action.obj.SetActive(false);
        up_screen.allblocker.SetActive(true);

        StartCoroutine(ITopAfter());
    }

    IEnumerator ITopAfter()
    {
        yield return new WaitForSeconds(0.8f);
        // Leaves the input screen between the two waits, so the drawer opens on the screen
        // underneath.
        UpscreenBack();
        yield return new WaitForSeconds(0.5f);

        AudioController.Play("oshiire");
        // Setting the flag here makes later taps on the closed drawer open it directly.
        istopinput = true;
        st06col.topclose.SetActive(false);
        st06col.topopen.SetActive(true);
        st06up.topdrawer.SetActive(true);
        ui.tool.top.obj.SetActive(true);
        ui.tool.action.obj.SetActive(true);
        up_screen.allblocker.SetActive(false);
    }

    /// <summary>
    /// The nail only exists in the close-up, so only st06up.itemnail is hidden.
    /// </summary>
    public void OnItemNailingOut()
    {
        ItemGet("item_64_nailingout", false, true);
        st06up.itemnail.SetActive(false);
        UpscreenShow("item_64_nailingout");
        TextShow("アイテムゲット時St06", 0);
    }

    public void OnScr07MoveDoor()
    {
        // Until the nails are out, a tap shows the door close-up instead of moving.
        if (!isnailout)
        {
            UpscreenShow("Up_Scr06_Sct07Door", "upscreen", true);
        }
        else
        {
            OnScrTapMove(7);
        }
    }

    public void OnScr07DoorUp()
    {
        if (item.item_state.Contains("item_64_nailingout_u"))
        {
            AudioController.Play("don");
            ItemUse("item_64_nailingout");
            //針がなくなる演出
            st06up.doornail1.SetActive(false);
            st06up.doornail2.SetActive(false);
            ui.tool.top.obj.SetActive(false);
            ui.tool.action.obj.SetActive(false);
            up_screen.allblocker.SetActive(true);

            // The tools and the blocker stay off until IScr07Move restores them.
            StartCoroutine(IScr07Move());

        }
        else
        {
            TextShow("共通セリフ", 20);
        }
    }

    /// <summary>
    /// Waits 0.5 s, removes the door block in both views, waits 1 s more, and only then sets
    /// isnailout, restores input, closes the up screen and moves to screen 7.
    /// </summary>
    IEnumerator IScr07Move()
    {
        yield return new WaitForSeconds(0.5f);
        st06.doorblock.SetActive(false);
        st06up.doorblock.SetActive(false);
        yield return new WaitForSeconds(1f);
        isnailout = true;
        ui.tool.top.obj.SetActive(true);
        ui.tool.action.obj.SetActive(true);
        up_screen.allblocker.SetActive(false);

        UpscreenClose(true);
        OnScrTapMove(7);
    }


    public void OnItemLight()
    {
        ItemGet("item_64_light", false, true);
        st06.itemlight.SetActive(false);
        st06up.itemlight.SetActive(false);
        UpscreenShow("item_64_light");
        TextShow("アイテムゲット時St06", 8);
    }

    public void OnItemFireHook()
    {
        ItemGet("item_64_firehook", false, true);
        st06.itemhook.SetActive(false);
        st06up.itemhook.SetActive(false);
        // Picking up the hook also enables the kitchen hole tap target.
        st06col.kithole.SetActive(true);
        UpscreenShow("item_64_firehook");
        TextShow("アイテムゲット時St06", 2);
    }

    public void OnUpHearthSt06()
    {
        // Without the hook entry, the tap on the hearth does nothing and shows no message.
        if (item.item_state.Contains("item_64_firehook_u"))
        {
            AudioController.Play("clothes");
            ItemUse("item_64_firehook");
            st06.hearthhole.SetActive(true);
            st06up.hearthhole.SetActive(true);
        }
    }

    public void OnItemBank()
    {
        ItemGet("item_64_bank", false, true);
        st06.itembox.SetActive(false);
        st06up.itembox.SetActive(false);
        UpscreenShow("item_64_bank");
        TextShow("アイテムゲット時St06", 4);
    }

    public void OnUpWellSt06()
    {
        // Using the bank at the well consumes it and grants item_64_bank_ash with false as the
        // third argument.
        if (item.item_state.Contains("item_64_bank_u"))
        {
            AudioController.Play("water");
            ItemUse("item_64_bank");
            ItemGet("item_64_bank_ash", false, false);
            UpscreenShow("item_64_bank_ash");
            TextShow("アイテムゲット時St06", 6);
        }
    }

    public void OnUpItemBankTop()
    {
        UpscreenShow("Up_ItemBankMark","upscreen",true);
    }

    public void OnSt06MidDrawerClose()
    {
        if (!ismidinput)
        {
            // Init runs each time the mid input screen is opened, not just the first time.
            midinput.Init();
            UpscreenShow("Up_Scr08_ChestInput2", "upscreen", true);
        }
        else
        {
            AudioController.Play("oshiire");
            st06col.midclose.SetActive(false);
            st06col.midopen.SetActive(true);
            st06up.middrawer.SetActive(true);
        }
    }

    public void OnSt06MidDrawerOpen()
    {
        AudioController.Play("oshiire");
        st06col.midclose.SetActive(true);
        st06col.midopen.SetActive(false);
        st06up.middrawer.SetActive(false);
    }

    /// <summary>
    /// Same sequence as TopInputAfter, with 1.3 s of blocked input, ending in IMidAfter.
    /// </summary>
    public void MidInputAfter()
    {
        ui.tool.top.obj.SetActive(false);
        ui.tool.action.obj.SetActive(false);
        up_screen.allblocker.SetActive(true);

        StartCoroutine(IMidAfter());
    }

    IEnumerator IMidAfter()
    {
        yield return new WaitForSeconds(0.8f);
        UpscreenBack();
        yield return new WaitForSeconds(0.5f);

        AudioController.Play("oshiire");
        // After this, OnSt06MidDrawerClose opens the drawer without asking for input.
        ismidinput = true;
        st06col.midclose.SetActive(false);
        st06col.midopen.SetActive(true);
        st06up.middrawer.SetActive(true);
        ui.tool.top.obj.SetActive(true);
        ui.tool.action.obj.SetActive(true);
        up_screen.allblocker.SetActive(false);
    }

    public void OnItemFlint()
    {       
        ItemGet("item_64_flint", false, true);
        st06up.itemflint.SetActive(false);
        UpscreenShow("item_64_flint");
        TextShow("アイテムゲット時St06", 10);
    }

    public void OnUpScr07Kitchen()
    {
        // Three ordered steps that share one tap target: broom, then flint, then light. A tap
        // without the item for the current step does nothing; once the broom is in, a tap with
        // only the light also does nothing until the fire is lit.
        if(!isbroomin)
        {
            if (item.item_state.Contains("item_64_broom_disassembly_u"))
            {
                ItemUse("item_64_broom_disassembly");
                //ほうきの絵が映る演出

                st06.kitbroom.SetActive(true);
                st06up.kitbroom.SetActive(true);
                isbroomin = true;
            }
        }
        else if(!isfire)
        {
            if (item.item_state.Contains("item_64_flint_u"))
            {
                AudioController.Play("stone");
                // The flint is consumed here, so the light inspect line that depends on the flint
                // no longer plays after this step.
                ItemUse("item_64_flint");
                st06.kitfire.SetActive(true);
                st06up.kitfire.SetActive(true);
                isfire = true;
                TextShow("ステージ06セリフ", 20);
            }
        }
        else
        {
            // After the fire is lit, each tap with the light entry trades it for
            // item_64_light_fire.
            if (item.item_state.Contains("item_64_light_u"))
            {
                ItemUse("item_64_light");
                ItemGet("item_64_light_fire", false, true);
                UpscreenShow("item_64_light_fire");
                TextShow("アイテムゲット時St06", 14);
            }
        }
    }

    public void OnUpFloorSt06()
    {
        if(!islight)
        {
            if(item.item_state.Contains("item_64_light_fire_u"))
            {
                islight = true;
                AudioController.Play("con_obj");
                ItemUse("item_64_light_fire");
                st06.floorlight.SetActive(true);
                st06up.floorlight.SetActive(true);
            }
            else
            {
                TextShow("共通セリフ", 26);
            }
        }
    }

    public void OnItemBoxKey()
    {
        ItemGet("item_64_bank_key", false, true);
        st06up.itemkey.SetActive(false);
        UpscreenShow("item_64_bank_key");
        TextShow("アイテムゲット時St06", 16);
    }

    public void OnUpItemBankKey()
    {
        if(item.item_state.Contains("item_64_bank_key_u"))
        {
            AudioController.Play("open");
            ItemUse("item_64_bank_key");
            st06up.boxclose.SetActive(false);
            st06up.boxopen.SetActive(true);
            UpscreenClose(true);
            UpscreenShow("item_64_bank_ash");
        }
        else
        {
            TextShow("ステージ06セリフ", 10);
        }
    }

    public void OnItemGold()
    {
        // Taking the gold consumes item_64_bank_ash and grants item_64_gold.
        ItemUse("item_64_bank_ash");
        ItemGet("item_64_gold", false, true);
        st06up.itemgold.SetActive(false);
        UpscreenClose(true);
        UpscreenShow("item_64_gold");
        TextShow("アイテムゲット時St06", 18);
    }

    public void OnScr05ItemUse()
    {
        // Giving the gold moves givecnt from 0 to 1 and hides the top tool; the remaining
        // stage-end steps happen in BackBtnAction.
        if(item.item_state.Contains("item_64_gold_u"))
        {
            AudioController.Play("coin");
            givecnt++;
            ui.tool.top.obj.SetActive(false);
            ItemUse("item_64_gold");
            st06.givegold.SetActive(true);
            UpscreenShow("Up_Text", "upscreen");
            TextShow("ステージ06セリフ", 24);
        }
    }



}
