/*
 * Shows a web view over the screen area of a sprite when the display check passes. Awake creates
 * the install checker and the web view, and Start reads the display rate and installed value from
 * Act.ActData. EnableDisplay makes the decision; on success, SetUniWebViewMargin fits the web view
 * to the sprite and loads the page. Display and Close do nothing until that load call has returned
 * without throwing.
 */
using UnityEngine;

public class OsusumePack : MonoBehaviour {
    [SerializeField]
    GameObject frame;
    [SerializeField]
    UIBasicSprite sprite;

    private bool view_stat;
    private bool autoshow;
    private int rate;
    private string installed;

    InstallCheckPlugin ic;
    
    //webview用
    WebViewObject webviewobj;
    UniWebView uniwebview;
    string errmessage;
    public UniWebComplete OnUniWebComplete;
    public delegate void UniWebComplete(bool success);

    Collider2D spritecoll2d;

    private bool isinit;
    UniWebViewEdgeInsets insets;

    /// <summary>
    /// The getter reads only the frame, while the setter shows or hides the frame and the web view
    /// together.
    /// </summary>
    public bool ViewStat {
        get {
            return frame.activeSelf;
        }
        set {
            //webview
            frame.SetActive(value);
            if (webviewobj != null)
                webviewobj.SetVisibility(value);
        }
    }

    void Awake() {
        errmessage = string.Empty;
        if (frame.activeSelf) frame.SetActive(false);

        ic = gameObject.AddComponent<InstallCheckPlugin>();
        spritecoll2d = sprite.GetComponent<Collider2D>();

        if (webviewobj == null) {
            webviewobj = gameObject.AddComponent<WebViewObject>();
            webviewobj.Init((msg) => {
                Debug.Log(string.Format("CallFromJS[{0}]", msg));
            }, false, string.Empty, null, null, true);
        }
    }

    void Start() {
        rate = Act.ActData.GetInt("osusume_rate");
        installed = Act.ActData.GetString("osusume_installed");
    }

    public bool EnableDisplay() {
        // Random.Range with ints excludes the upper bound and yields 1 to 9; with rate 4, only 1
        // to 3 pass, a 3 in 9 chance, and a rate of 1 or less never passes.
        if (AdUtility.IsAd && !ic.isInstalled(installed) && Random.Range(1, 10) < rate) {
            SetUniWebViewMargin();

            Debug.Log("ActAd: Display OK");
            return true;
        } else {
            Debug.Log("ActAd: dont Displayed");
            // The collider is disabled on both outcomes, since the success path disables it in
            // SetUniWebViewMargin.
            spritecoll2d.enabled = false;
            return false;
        }
    }
    
    //あったら表示する
    public void Display() {
        if (!isinit) return;
        Debug.Log("ActPackage--->Display start!!!!!!!");
        ViewStat = true;
    }
    public void Close() {
        if (!isinit) return;
        Debug.Log("ActPackage--->Close start!!!!!!!");
        ViewStat = false;
    }

    private void SetUniWebViewMargin() {
        Vector3 left, right;
        left = UICamera.mainCamera.WorldToScreenPoint(spritecoll2d.bounds.min);
        right = UICamera.mainCamera.WorldToScreenPoint(spritecoll2d.bounds.max);
        // Margins are the pixel distances from the collider bounds to each screen edge; for
        // example, a 1080-wide screen with bounds max x at 900 gives a right margin of 180.
        int left_remain = (int)left.x;
        int buttom_remain = (int)left.y;
        int right_remain = Screen.width - (int)right.x;
        int top_remain = Screen.height - (int)right.y;
        // Disabled only after the bounds are read.
        spritecoll2d.enabled = false;
        webviewobj.SetMargins(left_remain, top_remain, right_remain, buttom_remain);

        try {
            webviewobj.LoadURLWithData(GetAccessURL());
            // isinit is true only if the load call did not throw.
            isinit = true;
        } catch (System.Exception) {
            isinit = false;
        }
    }
    //URLをリクエストする
    private string GetAccessURL() {
        string fid = "YOUR_FID";
        string unique_id = Crypt.Decrypt(PlayerPrefs.GetString("クッキー"));
        string url = PublicMethod.StringBuild(
            ServerExamination.BaseURL,
            "osusume/osusumepack.php",
            "?fid=", fid,
            "&os=", "android",
            "&version=", "100",
            "&unique_id=", unique_id
            );

        // The unique id is masked in the log.
        Debug.Log("ActWebViewURL------>URL：" + (string.IsNullOrEmpty(unique_id) ? url : url.Replace(unique_id, "***")));

        return url;
    }
    /// <summary>
    /// Shows the view without the isinit check that Display uses.
    /// </summary>
    public void LoadUniWebView() {
        ViewStat = true;
    }
    public void Reload() {
    }
}
