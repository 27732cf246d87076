/*
 * Drives stage 5 on top of GameManager. The broken broom and rope become a repairing broom that
 * sweeps the hearth ash. The chest drawer opens only after InputSt05 reports its code through
 * InputAfter, and taps in the open drawer move kimonos out one at a time until the kimono item can
 * be taken. Giving the kimono starts the same givecnt back-press sequence as stage 4, ending in
 * StageClear, and every back press also calls input.OnReset. Flags such as isinput, ischestopen
 * and iskimonoout keep finished steps from replaying.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Manager05 : GameManager
{
    [Header("St05変数")]
    [SerializeField] private St05Obj st05;
    [SerializeField] private St05UpObj st05up;
    [SerializeField] private St05ColObj st05col;
    [SerializeField] private St05TweenObj st05tween;
    [System.Serializable]
    public class St05Obj
    {
        public GameObject itembroom;
        public GameObject itembook;
        public GameObject chestdrawer;
        public GameObject hearthash;
        public GameObject givekimono;
    }
    [System.Serializable]
    public class St05UpObj
    {
        public GameObject itembroom;
        public GameObject itembook;
        public GameObject chestdrawer;
        public List<GameObject> inkimonos;
        public List<GameObject> outkimonos;
    }
    [System.Serializable]
    public class St05ColObj
    {
        public GameObject drawercol;
        public GameObject draweropencol;
        public GameObject groundcol;

    }
    [System.Serializable]
    public class St05TweenObj
    {
        public TweenAlpha hearthash;
    }
    /// <summary>
    /// Counts kimonos moved out during the current chest visit; it is also the index of the next
    /// kimono to move.
    /// </summary>
    int kimonocnt;
    int givecnt;
    bool isashafter;
    bool isinput, ischestopen;
    bool iskimonoout;
    bool iskimonotap;
    bool isarrowpush;
    /// <summary>
    /// Calls InputAfter when its code holds, and is reset on every back press.
    /// </summary>
    public InputSt05 input;
    protected override IEnumerator Start()
    {
        ItemGet("item_64_rope", false, false);
        yield return StartCoroutine(base.Start());
        ui.tool.move.obj.SetActive(true);
        ui.tool.action.obj.SetActive(true);
        yield return new WaitForSeconds(0.01f);
        AudioController.PlayMusic("bgm");
        UpscreenShow("Up_Text","upscreen", false);
        TextShow("ステージ05セリフ",0,true);
    }
    protected override void StageUpdate()
    {
    }
    protected override void Gimmic(Transform obj3d = null, Transform obj2d = null)
    {
        base.Gimmic(obj3d, obj2d);
        string ob_name = string.Empty;
        string ob_name2d = string.Empty;

        if (obj3d != null)
        {
            ob_name = obj3d.name;
        }
        if (obj2d != null)
        {
            ob_name2d = obj2d.name;
        }
    }
    public override void LocationEvent(int screen_num)
    {
        base.LocationEvent(screen_num);
        // Screen 3 shows st05arrow until screen 6 is visited once. That visit sets isarrowpush,
        // after which the arrow never shows again. Every other screen hides it.
        if (screen_num == 3 && !isarrowpush)
        {
            st05arrow.SetActive(true);
        }
        else if(screen_num == 6 && !isarrowpush)
        {
            isarrowpush = true;
            st05arrow.SetActive(false);
        }
        else
        {
            st05arrow.SetActive(false);
        }
    }
    public override void TapBtnAction(string text_gimmic = "")
    {
        base.TapBtnAction(text_gimmic);
    }
    public override void BackBtnAction()
    {
        base.BackBtnAction();
        // Runs on every back press, so leaving the code screen restarts the one-second hold in
        // InputSt05.
        input.OnReset();
        if(givecnt == 1)
        {
            givecnt++;
            UpscreenShow("Up_Text", "upscreen", false);
            TextShow("ステージ05セリフ",20,true);
        }
        else if(givecnt == 2)
        {
            givecnt++;
            StartCoroutine(StageClear());
        }
    }
    public void OnUpItemBookUp()
    {
        TextShow("ステージ05セリフ",13,true);
    }
    public void OnUpItemRairBroom()
    {
        TextShow("ステージ05セリフ",9,true);
    }
    public void OnScr07DoorSt05()
    {
        UpscreenShow("Up_Scr06_Sct07Door", "upscreen",true);
    }
    public void OnUpScr07DoorSt05()
    {
        TextShow("共通セリフ",20,true);
    }
    public void OnItemBroom()
    {
        ItemGet("item_64_broom_broken", false, true);
        st05.itembroom.SetActive(false);
        st05up.itembroom.SetActive(false);
        st05col.groundcol.SetActive(true);
        UpscreenShow("item_64_broom_broken","upscreen", false);
        TextShow("アイテムゲット時St05",0,true);
    }
    public void OnScr06GroundMark()
    {
        UpscreenShow("Up_Scr06_GroundUp","upscreen", true);
    }
    public void OnUpItemBroom()
    {
        // Needs the rope entry with _u in item_state. Both the broken broom and the rope are used
        // up to make the repairing broom.
        if (item.item_state.Contains("item_64_rope_u"))
        {
            ItemUse("item_64_broom_broken");
            ItemUse("item_64_rope");
            ItemGet("item_64_broom_repairing", false, true);
            UpscreenClose(true);
            UpscreenShow("item_64_broom_repairing", "upscreen", false);
            TextShow("アイテムゲット時St05", 2, true);
        }
        else
        {
            TextShow("ステージ05セリフ", 7, true);
        }
    }
    public void OnUpHearthAsh()
    {
        // Before the ash is swept, a tap with the repairing broom plays the hearthash tween under
        // allblocker, and without the broom nothing happens. HearthAshAfter then clears the
        // blocker and sets isashafter, after which taps open the hearth mark view.
        if (!isashafter)
        {
            if (item.item_state.Contains("item_64_broom_repairing_u"))
            {
                up_screen.allblocker.SetActive(true);
                st05tween.hearthash.PlayForward();
                AudioController.Play("brooming");
            }
        }
        else
        {
            UpscreenShow("Up_Scr08_Hearth_mark","upscreen", true);
        }
    }
    public void HearthAshAfter()
    {
        up_screen.allblocker.SetActive(false);
        st05.hearthash.SetActive(false);
        isashafter = true;
        TextShow("ステージ05セリフ",11,true);
    }
    public void OnItemBook()
    {
        ItemGet("item_64_book", false, true);
        st05.itembook.SetActive(false);
        st05up.itembook.SetActive(false);
        UpscreenShow("item_64_book","upscreen", false);
        TextShow("アイテムゲット時St05",4,true);
    }
    public void OnUpItemBook()
    {
        AudioController.Play("pera");
        UpscreenShow("Up_BookPage","upscreen", true);
    }
    public void OnScr08ChestSt05()
    {
        UpscreenShow("Up_Scr08_Chest","upscreen", true);
        // Until every kimono is out, each visit rebuilds the closed drawer. It sets kimonocnt to
        // 0, shows all inkimonos, hides the outkimonos, and clears ischestopen so
        // OnScr08ChestDrawer opens it again.
        if (!iskimonoout)
        {
            st05up.chestdrawer.SetActive(false);
            ischestopen = false;
            kimonocnt = 0;
            st05col.drawercol.SetActive(true);
            st05col.draweropencol.SetActive(false);
            for (int i = 0; i < st05up.inkimonos.Count; i++)
            {
                st05up.inkimonos[i].SetActive(true);
            }
            for (int i = 0; i < st05up.outkimonos.Count; i++)
            {
                st05up.outkimonos[i].SetActive(false);
            }

        }
    }
    public void OnScr08ChestDrawer()
    {
        // The drawer stays locked behind the code screen until InputAfter sets isinput. After that
        // a tap opens it once per visit.
        if (!isinput)
        {
            UpscreenShow("Up_Scr08_ChestInput", "upscreen", true);
        }
        else if(!ischestopen)
        {
            AudioController.Play("oshiire");
            st05up.chestdrawer.SetActive(true);
            st05col.drawercol.SetActive(false);
            st05col.draweropencol.SetActive(true);
            ischestopen = true;
        }
    }
    public void OnScr08UpChestOpen()
    {
        // Each tap moves kimono kimonocnt from in to out. With three outkimonos, taps 1 to 3 move
        // them: tap 1 also shows text 15 (only once overall), and tap 3 sets iskimonoout and shows
        // the scene drawer. Tap 4 takes the else branch.
        if (kimonocnt < st05up.outkimonos.Count)
        {
            AudioController.Play("clothes");
            st05up.inkimonos[kimonocnt].SetActive(false);
            st05up.outkimonos[kimonocnt].SetActive(true);
            kimonocnt++;
            if (kimonocnt == 1 && !iskimonotap)
            {
                iskimonotap = true;
                TextShow("ステージ05セリフ", 15, true);
            }
            if(kimonocnt == st05up.outkimonos.Count)
            {
                iskimonoout = true;
                st05.chestdrawer.SetActive(true);
            }
        }
        else
        {
            // Here kimonocnt equals outkimonos.Count, so inkimonos needs one more element than
            // outkimonos for this index.
            ItemGet("item_64_kimono", false, true);
            st05up.inkimonos[kimonocnt].SetActive(false);
            st05col.draweropencol.SetActive(false);
            UpscreenShow("item_64_kimono", "upscreen", false);
            TextShow("アイテムゲット時St05", 6, true);
        }
    }
    /// <summary>
    /// Called by InputSt05 once its code holds. Locks the tools and input while IInputAfter leaves
    /// the code screen and opens the drawer.
    /// </summary>
    public void InputAfter()
    {
        ui.tool.top.obj.SetActive(false);
        ui.tool.action.obj.SetActive(false);
        up_screen.allblocker.SetActive(true);
        StartCoroutine(IInputAfter());
    }
    IEnumerator IInputAfter()
    {
        yield return new WaitForSeconds(0.8f);
        UpscreenBack();
        yield return new WaitForSeconds(0.8f);
        AudioController.Play("oshiire");
        st05up.chestdrawer.SetActive(true);
        st05col.drawercol.SetActive(false);
        st05col.draweropencol.SetActive(true);
        // isinput makes later drawer taps open it directly, and ischestopen marks it as already
        // open for this visit.
        ischestopen = true;
        isinput = true;
        ui.tool.top.obj.SetActive(true);
        ui.tool.action.obj.SetActive(true);
        up_screen.allblocker.SetActive(false);
    }
    public void OnScr05ItemUse()
    {
        // Giving the kimono moves givecnt from 0 to 1. BackBtnAction then shows text 20 on the
        // next press and starts StageClear on the one after.
        if (item.item_state.Contains("item_64_kimono_u"))
        {
            AudioController.Play("clothes");
            ui.tool.top.obj.SetActive(false);
            givecnt++;
            ItemUse("item_64_kimono");
            st05.givekimono.SetActive(true);
            UpscreenShow("Up_Text", "upscreen", false);
            TextShow("ステージ05セリフ", 17, true);
        }
    }
    public GameObject st05arrow;
}
