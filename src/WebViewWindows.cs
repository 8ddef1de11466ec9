/*
 * Shows a WWebView page inside an NGUI texture region whose corners are marked by the top_left and
 * bottom_right transforms. On its first call, OpenUrl finds the web view on the same object, hooks
 * its events, turns the corners into screen insets and initializes the view at that size. Every
 * OpenUrl call then navigates and gives the view a new texture, which CreateTexture also puts on
 * webBackground. Update passes mouse input to the page only while the pointer hits webBackground.
 * Refresh, GoBack, Show and the other wrappers use webView without a null check, so OpenUrl must
 * run first.
 */
using UnityEngine;
using ICODES.STUDIO.Web;
using UnityEngine.EventSystems;
using System;

[RequireComponent(typeof(WWebView))]
public class WebViewWindows : MonoBehaviour {

    /// <summary>
    /// The widget that displays the page; IsInputBackground also identifies it by its GameObject
    /// name.
    /// </summary>
    public UITexture webBackground;

    /// <summary>
    /// World-space markers for the page area's corners, read only on the first OpenUrl.
    /// </summary>
    public Transform top_left;
    public Transform bottom_right;

    private WWebView webView;
    private Texture2D currTex = null;

    private string url = "https://www.baidu.com";

    /// <summary>
    /// The web view area's top and left insets in screen pixels, set by OpenUrl; Update maps the
    /// mouse from that area into page coordinates.
    /// </summary>
    private int margin_top = 30;
    private int margin_left = 0;

    /// <summary>
    /// Size of the page area in screen pixels, set by OpenUrl; Update divides by these values, and
    /// the defaults of 100 apply until OpenUrl runs.
    /// </summary>
    private int screen_width = 100;
    private int screen_height = 100;


    // Use this for initialization
    void Start () {

    }

    public void OpenUrl(string _url)
    {
        url = _url;
        // Setup runs only once, so later calls reuse the first sizes and handlers, and moving the
        // corner markers afterwards has no effect.
        if (webView == null)
        {
            webView = gameObject.GetComponent<WWebView>();
            webView.ClearCache();

            // add event handler
            webView.OnStartNavigation += OnStartNavigation;
            webView.OnNavigationCompleted += OnNavigationCompleted;
            webView.OnNavigationFailed += OnNavigationFailed;
            webView.OnReceiveMessage += OnReceiveMessage;
            webView.OnEvaluateJavaScript += OnEvaluateJavaScript;
            webView.OnClose += OnClose;


            Vector3 ws_top_left = UICamera.currentCamera.WorldToScreenPoint(top_left.position);
            Vector3 ws_bottom_right = UICamera.currentCamera.WorldToScreenPoint(bottom_right.position);

            // Screen Y grows upward, so the top inset is measured down from Screen.height while
            // the bottom inset is the raw Y; with 1280x720 and corners at (100,650) and (1180,70),
            // t=70, l=100, b=70, r=100.
            int t = (int)(Screen.height - ws_top_left.y);
            int l = (int)ws_top_left.x;
            int b = (int)(ws_bottom_right.y);
            int r = (int)(Screen.width - ws_bottom_right.x);
            margin_top = t;
            margin_left = l;

            // For that example the area is 1280-100-100=1080 wide and 720-70-70=580 high.
            screen_width = Screen.width -  l - r;
            screen_height = Screen.height - t - b;

            // 测试用的，计算最后的宽高
            float size_scale = 720f / Screen.height;
            float width_scale = 1f;
            float height_scale = 1f;
            if (!UIViewportManager.Install.IsWidthScreen())
            {
                width_scale = 1.21f;
                height_scale = 1.21f;
            }
            int web_width = (int)(screen_width * size_scale * width_scale);
            int web_height = (int)(screen_height * size_scale * height_scale);
            Debug.Log(string.Format("top={0}, left={1}, bottom={2}, right={3}   t_w={4}, t_h={5}", t, l, b, r, web_width, web_height));
            // The position uses only the left and top insets, and the size is the scaled page
            // size.
            webView.Initialize(new Vector4(l,t, 0, 0), new Vector2(web_width, web_height));
        }


        // Within this class, only Show, LoadHTML and LoadLocalFile make the view visible again.
        webView.Hide();
        webView.Navigate(url);
        
        // A new texture is created on every call, sized from the view's actual size.
        webView.SetTexture(CreateTexture());

    }

    public void Refresh()
    {
        webView.Refresh();
    }

    public void GoBack()
    {
        webView.GoBack();
    }


    public void GoForward()
    {
        webView.GoForward();
    }

    public void Stop()
    {
        webView.Stop();
    }

    public void Show()
    {
        webView.Show();
    }

    public void Hide()
    {
        webView.Hide();
    }


    public void Transparent()
    {
        webView.Alpha = 0.5f;
    }

    // Update is called once per frame
    void Update () {

        // GetMouseState fills both values by ref, and a mouse_state of zero is treated as no
        // input.
        int mouse_state = 0;
        int deltaX = 0;

        if (InputTools.GetMouseState(ref mouse_state, ref deltaX))
        {
            // webView stays null until OpenUrl runs, so this check keeps Update from failing
            // before then.
            if (mouse_state != 0 && webView != null && IsInputBackground())
            {
                Vector2 position;
                position = new Vector2();

                Rect rect;
                rect = new Rect(0,0, webView.GetActualWidth(), webView.GetActualHeight());

                // Maps the area's screen pixels to the page's actual size; Y is flipped and the
                // insets are excluded, so clicks above or left of the area give negative values.
                position.x = (Input.mousePosition.x - margin_left) * (rect.width / screen_width);
                position.y = (Screen.height - margin_top - Input.mousePosition.y) * (rect.height / screen_height);

                {
                    webView.InputEvent(mouse_state, deltaX, (int)position.x, (int)position.y);
                }
            }
        }
        
    }


    bool IsInputBackground()
    {
        Vector3 mousePos = Input.mousePosition;
        // Only the topmost NGUI hit counts, so a widget lying over webBackground blocks input to
        // the page.
        GameObject hitObj = UICamera.Raycast(mousePos) ? UICamera.lastHit.collider.gameObject : null;

        if (hitObj != null)
        {
            return hitObj.name.Equals(webBackground.name);
        }

        return false;
    }

    Texture2D CreateTexture()
    {
        // Sized to the view's actual pixels, which can differ from the widget size set below.
        Texture2D texture = new Texture2D(webView.GetActualWidth(), webView.GetActualHeight(), TextureFormat.RGBA32, false);
        texture.filterMode = FilterMode.Trilinear;
        texture.Apply();
        // The texture of the last call is no longer shown.
        if (currTex != null)
        {
            Destroy(currTex);
        }
        currTex = texture;
        webBackground.mainTexture = texture;

        // Repeats the OpenUrl scaling so that the widget size matches the size the web view was
        // initialized with.
        float size_scale = 720f / Screen.height;
        float width_scale = 1f;
        float height_scale = 1f;
        if (!UIViewportManager.Install.IsWidthScreen())
        {
            width_scale = 1.21f;
            height_scale = 1.21f;
        }
        webBackground.width = (int)(screen_width * size_scale * width_scale);
        webBackground.height = (int)(screen_height * size_scale * height_scale);
        return texture;
    }

    void OnStartNavigation(WWebView webView, string url)
    {
        Debug.Log("OnStartNavigation : " + url);
    }

    void OnNavigationCompleted(WWebView webView, string data)
    {
        // Makes the background fully opaque once a page has loaded.
        webBackground.alpha = 1;
        Debug.Log("OnNavigationCompleted : " + data);
    }

    void OnNavigationFailed(WWebView webView, int code, string url)
    {
        Debug.Log("OnNavigationFailed : errorcode: " + code);
    }

    void OnReceiveMessage(WWebView webView, string message)
    {
        // Links on the inline page arrive here as messages and switch to the local file or back to
        // the inline HTML; other messages are only logged.
        if (message == "wwebview://openfile/")
        {
            LoadLocalFile();
        }
        else if (message == "wwebview://loadstring/")
        {
            LoadHTML();
        }
        Debug.Log("OnReceiveMessage : " + message);
    }

    void OnEvaluateJavaScript(WWebView webView, string result)
    {
        Debug.Log("OnEvaluateJavaScript : " + result);
    }

    bool OnClose(WWebView webView)
    {
        Debug.Log("OnClose");
        return true;
    }

    public void LoadHTML()
    {
        string html_string = @"<html><body>
        <p><font size='5'>Hello WWebView - This is simple code string</font></p><br>
        <p><a href='wwebview://openfile/'>wwebview://openfile/ - open local html file</a></p>
        <p><a href='wwebview://close/'>wwebview://close/</a></p>
        <p><a href='javascript:window.close();'>window.close() - works only on Win32 Webview</a></p>
        <p><a href='http://www.icodes.studio/'>http://www.icodes.studio/</a></p>
        <p><a href='https://www.microsoft.com/store/apps/9ph2smnbphnq'>Windows 10 sample</a></p>
        <p><a href='https://www.assetstore.unity3d.com/#!/content/97395'>Unity AssetStore</a></p>
        </body></html>";
        // The links on this inline page lead back to OnReceiveMessage.
        webView.NavigateString(html_string);
        Show();
    }

    public void LoadLocalFile()
    {
        // Shows the view right away instead of waiting for navigation to finish.
        webView.NavigateFile("demo.html");
        Show();
    }

    public void JavaScript()
    {
        // call javascript
        string javascript = @"function Test()
        {
            var msg = 'Hello JavaScript';
            alert(msg);
            return msg;
        } Test();";
        // The result is reported through OnEvaluateJavaScript, which only logs it.
        webView.EvaluateJavaScript(javascript);

    }
}
