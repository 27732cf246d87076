/*
 * Runs stage 03's puzzle chain on top of GameManager. Tap handlers check which item's "_u" entry
 * is in item.item_state and a few private flags, then grant or use items, toggle objects and
 * colliders, and show numbered dialogue lines. The chain runs from the river key and basket to the
 * watermill key and door, then the shelf input, the hoe and ice, and finally the nut. Three bool
 * flags remember first taps and the solved input. givecnt counts the steps after the nut is
 * placed, so the back button can show the closing line and then run StageClear.
 */
using System.Collections;
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Manager03
/// </summary>
public class Manager03 : GameManager
{
    #region これは触らない 

    /// <summary>
    /// 常駐スタート
    /// </summary>
    /// <returns></returns>
    protected override IEnumerator Start()
    {
        // The branch is granted before base.Start runs, so it is already held when the base setup
        // executes.
        ItemGet("item_64_branch", false, false); //木の枝を持っていることにする
        yield return StartCoroutine(base.Start()); //これを消さない※

        ui.tool.action.obj.SetActive( true );
        ui.tool.move.obj.SetActive( true );

        yield return new WaitForSeconds( 0.01f );
        UpscreenShow("Up_Text", "upscreen", false);

        TextShow("ステージ03セリフ", 0, true);
        AudioController.PlayMusic("bgm");

    }

    /// <summary>
    /// GameManagerに渡すStage更新関数
    /// </summary>
    protected override void StageUpdate()
    {

    }

    /// <summary>
    /// Gimmick
    /// </summary>
    /// <param name="obj3d">3Dのオブジェクト</param>
    /// <param name="obj2d">2Dのオブジェクト</param>
    protected override void Gimmic(Transform obj3d = null, Transform obj2d = null)
    {
        // Only the base logic acts here; the names below are read and the 2D one is logged, but
        // neither changes stage state.
        base.Gimmic(obj3d, obj2d);

        string obj3dName = string.Empty;
        string obj2dName = string.Empty;

        if (obj3d != null) { obj3dName = obj3d.name; };
        if (obj2d != null) { obj2dName = obj2d.name; Debug.Log(obj2dName); };


    }

    /// <summary>
    /// 一応、Update()する前に、読み込まれる 場所ごとに分岐させたい時はここ使うよ
    /// </summary>
    /// <param name="screen_num">何番目のシーンか</param>
    public override void LocationEvent(int screen_num)
    {
        base.LocationEvent(screen_num);
    }

    #endregion

   
    /// <summary>
    /// 戻るボタン用なので、戻るボタンは一旦、BackBtnActionを呼ぶ（戻るやつ用の受け取り
    /// </summary>
    public override void BackBtnAction()
    {
        base.BackBtnAction();
        if (givecnt == 1)
        {
            givecnt++;
            UpscreenShow("Up_Text", "upscreen", false);
            TextShow("ステージ03セリフ", 25, true);

        }
        else if (givecnt == 2)
        {
            givecnt++;
            StartCoroutine( StageClear() );
        }
    }

    public void OnUpItemBasket()
    {
        TextShow("ステージ03セリフ", 10, true);
    }

    public void OnUpItemKey()
    {
        TextShow("ステージ03セリフ", 14, true);
    }

    public void OnUpItemHoe()
    {
        TextShow("ステージ03セリフ", 18, true);
    }

    public void OnUpItemBranch()
    {
        TextShow("ステージ03セリフ", 37, true);
    }

    public void OnScr03Bird()
    {
        UpscreenShow("Up_Scr03_Bird", "upscreen", true);
    }

    /// <summary>
    /// Stage objects are grouped into serialized nested classes so they can be assigned in the
    /// Inspector. st03col holds what becomes usable behind the watermill door, and st03tween holds
    /// the door blur.
    /// </summary>
    [SerializeField, Header("St03変数")]
    St03Obj st03;
    [Serializable]
    public class St03Obj
    {
        public GameObject riverkira;
        public GameObject givenuts;
        public GameObject snowobj;
    }
    [SerializeField]
    St03UpObj st03up;
    [Serializable]
    public class St03UpObj
    {
        public GameObject itemkey;
        public GameObject itembasket;
        public GameObject itemhoe;
        public GameObject itemnut;

        public GameObject iceobj;
        public GameObject doorkeyobj;
        public GameObject shelfobj;
    }
    [SerializeField]
    St03ColObj st03col;
    [Serializable]
    public class St03ColObj
    {
        public GameObject ukiyoe;
        public GameObject watermillshelf;

        public Collider watermilldoor;
        public Collider misofuta;
        public Collider miso;
    }
    [SerializeField]
    St03TweenObj st03tween;
    [Serializable]
    public class St03TweenObj
    {
        public TweenAlpha doorblur;
    }

    public void OnItemBasket()
    {
        if (isriverkeytap)
        {
            ItemGet("item_64_basket", false, true);

            st03up.itembasket.SetActive(false);

            UpscreenShow("item_64_basket", "upscreen", false);
            TextShow("アイテムゲット時St03", 0, true);
        }
        else
        {
            TextShow("ステージ03セリフ", 35, true);
        }
    }

    public void OnItemKey()
    {
        if (!isriverkeytap)
        {
            isriverkeytap = true;
            TextShow("ステージ03セリフ", 39, true);
        }
        else
        {
            if (item.item_state.Contains("item_64_basket_u"))
            {
                AudioController.Play("water");
                ItemUse("item_64_basket");
                ItemGet("item_64_key_watermill", false, false);

                st03.riverkira.SetActive(false);
                st03up.itemkey.SetActive(false);

                UpscreenShow("item_64_key_watermill", "upscreen", false);
                TextShow("アイテムゲット時St03", 2, true);
            }
            else if (item.item_state.Contains("item_64_branch_u"))
            {
                TextShow("ステージ03セリフ", 41, true);
            }
            else
            {
                TextShow("ステージ03セリフ", 39, true);
            }

        }
    }

    public void OnUpScr02WaterMillDoor()
    {
        // Using the key only enables the door collider for swiping and hides doorkeyobj; the door
        // itself opens in DoorSwipeEnd.
        if (item.item_state.Contains("item_64_key_watermill_u"))
        {
            AudioController.Play("open");
            ItemUse("item_64_key_watermill");

            st03col.watermilldoor.enabled = true;
            st03up.doorkeyobj.SetActive(false);
        }
        else
        {
            TextShow("ステージ03セリフ", 16, true);
        }
    }

    public void DoorSwipeEnd()
    {
        // The collider is turned off so the finished swipe cannot fire again, and the blocker
        // stops taps while doorblur plays.
        st03col.watermilldoor.enabled = false;
        //スワイプ完了
        up_screen.allblocker.SetActive(true);
        st03tween.doorblur.PlayForward();

        StartCoroutine(IDoorOpenAfter());
    }

    /// <summary>
    /// 
    /// </summary>
    /// <returns></returns>
    IEnumerator IDoorOpenAfter()
    {
        // After 0.6 s the blocker is lifted and the miso colliders, ukiyoe and shelf become
        // usable.
        yield return new WaitForSeconds(0.6f);
        up_screen.allblocker.SetActive(false);
        st03col.miso.enabled = true;
        st03col.misofuta.enabled = true;
        st03col.ukiyoe.SetActive(true);
        st03col.watermillshelf.SetActive(true);
    }

    public void OnWatermillUkiyoe()
    {
        UpscreenShow("Up_Scr02_WaterMill_Ukiyoe", "upscreen", true);
    }

    public void OnWaterMillShelf()
    {
        // Until isinput is set in IInputAfter, tapping the shelf resets the input and opens its
        // screen. After that, each tap plays a sound and toggles shelfobj.
        if (!isinput)
        {
            input.Init();
            UpscreenShow("Up_Scr02_WaterMill_Input", "upscreen", true);
        }
        else
        {
            AudioController.Play("don");
            st03up.shelfobj.SetActive(!st03up.shelfobj.activeSelf);
        }
    }

    public InputSt03 input;

    public void InputAfter()
    {
        // Toolbars are hidden and taps blocked so nothing interrupts the input screen while
        // IInputAfter closes it.
        ui.tool.top.obj.SetActive(false);
        ui.tool.action.obj.SetActive(false);
        up_screen.allblocker.SetActive(true);
        StartCoroutine(IInputAfter());
    }

    IEnumerator IInputAfter()
    {
        // The screen closes after 0.8 s and isinput is set; 0.5 s later the shelf appears and the
        // toolbars and taps return, about 1.3 s in total.
        yield return new WaitForSeconds(0.8f);
        UpscreenBack();
        isinput = true;

        yield return new WaitForSeconds(0.5f);
        AudioController.Play("don");
        st03up.shelfobj.SetActive(true);
        ui.tool.top.obj.SetActive(true);
        ui.tool.action.obj.SetActive(true);
        up_screen.allblocker.SetActive(false);

    }

    /// <summary>
    /// OnScr05ItemUse adds one when the nut is placed; BackBtnAction then raises it to 2 and 3.
    /// </summary>
    private int givecnt;

    public void OnItemHoe()
    {
        ItemGet("item_64_hoe", false, true);

        st03up.itemhoe.SetActive(false);

        UpscreenShow("item_64_hoe", "upscreen", false);
        TextShow("アイテムゲット時St03", 4, true);
    }

    public void OnUpWaterIce()
    {
        if (item.item_state.Contains("item_64_hoe_u"))
        {
            AudioController.Play("ice");
            ItemUse("item_64_hoe");
            st03up.iceobj.SetActive(false);
        }
        else if (!isicetap)
        {
            isicetap = true;
            TextShow("ステージ03セリフ", 6, true);
        }
        else
        {
            TextShow("ステージ03セリフ", 20, true);
        }
    }

    public void OnItemNut()
    {
        ItemGet("item_64_nut", false, true);

        st03up.itemnut.SetActive(false);

        UpscreenShow("item_64_nut", "upscreen", false);
        TextShow("アイテムゲット時St03", 6, true);
    }

    public void OnScr05ItemUse()
    {
        if (item.item_state.Contains("item_64_nut_u"))
        {
            AudioController.Play("put");
            givecnt++;

            // The top toolbar stays hidden from here on; nothing brings it back before StageClear,
            // so the ending dialogue runs without it.
            ui.tool.top.obj.SetActive(false);
            ItemUse("item_64_nut");
            st03.snowobj.SetActive(false);
            st03.givenuts.SetActive(true);
            UpscreenShow("Up_Text", "upscreen", false);
            TextShow("ステージ03セリフ", 22, true);
        }

    }

    /// <summary>
    /// Once set, OnWaterMillShelf toggles the shelf instead of opening the input.
    /// </summary>
    private bool isinput;
    private bool isicetap;
    /// <summary>
    /// Set by the first tap on the river key; it also gates taking the basket.
    /// </summary>
    private bool isriverkeytap;
}
