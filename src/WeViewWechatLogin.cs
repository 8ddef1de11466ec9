/*
 * Drives a WWebView on the same object and shows its output in an NGUI UITexture. OpenUrl shows a
 * loading box, subscribes the callbacks and initializes the view on the first call only, then
 * hides the view, navigates and binds a fresh texture. The completion and failure callbacks close
 * the loading box. Page links send messages that load a built-in HTML string or a local file. Two
 * private helpers draw a QR code with ZXing straight into the background texture, and one of them
 * overlays a centre icon.
 */
using UnityEngine;
using System.Collections.Generic;

using ICODES.STUDIO.Web;

using ZXing;
using ZXing.QrCode;

// This script communicates with a WWebView.cs through a texture
[RequireComponent(typeof(WWebView))]
public class WeViewWechatLogin : MonoBehaviour
{

    // Which Texture object must have a webview
    public UITexture webBackground;

    /// <summary>
    /// Null until the first OpenUrl. Refresh, GoBack, GoForward, Stop, Show, Hide, Transparent,
    /// LoadHTML, LoadLocalFile and JavaScript all use it, so OpenUrl must run before any of them.
    /// </summary>
    WWebView webView = null;
    /// <summary>
    /// The texture most recently made by CreateTexture, kept so that the next call can destroy it.
    /// </summary>
    Texture2D currTex = null;

    void Start()
    {
    }

    /// <summary>
    /// Shows the loading box; OnNavigationCompleted and OnNavigationFailed close it.
    /// </summary>
    public void OpenUrl(string _url)
    {
        UIViewportManager.Install.AddLoadingBox();
        // Subscribing only on the first call keeps each handler attached once. Later calls reuse
        // the same view and its handlers.
        if (webView == null)
        {
            webView = this.gameObject.GetComponent<WWebView>();
            webView.OnStartNavigation += OnStartNavigation;
            webView.OnNavigationCompleted += OnNavigationCompleted;
            webView.OnNavigationFailed += OnNavigationFailed;
            webView.OnReceiveMessage += OnReceiveMessage;
            webView.OnEvaluateJavaScript += OnEvaluateJavaScript;
            webView.OnClose += OnClose;
            webView.Initialize(new Vector4(0f, 0f, 0f, 0f), new Vector2(640, 600));
        }
        // The view stays hidden after Navigate. Show, LoadHTML and LoadLocalFile are the calls
        // here that make it visible again.
        webView.Hide();
        webView.Navigate(_url);
        // The new texture is sized from the view's actual width and height, which are read after
        // Navigate.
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
    
    public void Transparent(){
        // Sets the view to half transparency. Nothing in this class sets Alpha back to another
        // value.
        webView.Alpha = 0.5f;
    }

    Texture2D CreateTexture()
    {
        //Create a new texture with size WebView
        Texture2D tex = new Texture2D(webView.GetActualWidth(), webView.GetActualHeight(), TextureFormat.ARGB32, false);
        //quality
        tex.filterMode = FilterMode.Bilinear;
        // Apply uploads the empty texture before it is bound to the view and the background.
        tex.Apply();
        // The texture of the last call is no longer shown.
        if (currTex != null)
        {
            Destroy(currTex);
        }
        currTex = tex;

        // Set WebView texture
        webBackground.mainTexture = currTex;
        // The same texture goes to webBackground and is returned for SetTexture, so the view and
        // the UI share one texture.
        return tex;
    }

    // Callback predefined from WWebView
    void OnStartNavigation(WWebView webView, string url)
    {
        // Every time you go to a url, this method will be called
        // For url navigated sections using <a> <iframe> tag
        Debug.Log("OnStartNavigation : " + url);
    }

    void OnNavigationCompleted(WWebView webView, string data)
    {
        //Page Load Completion CallBack
        Debug.Log("OnNavigationCompleted : " + data);
        // Makes the background fully opaque once a page has finished loading.
        this.webBackground.alpha = 1;
        UIViewportManager.Install.FinishedLoadingBox();
        
    }


    void OnNavigationFailed(WWebView webView, int code, string url)
    {
        //Page Load Failed
        Debug.Log("OnNavigationFailed : errorcode: " + code);
        // Failure also closes the loading box, so the box opened by each OpenUrl ends on either
        // callback.
        UIViewportManager.Install.FinishedLoadingBox();
    }

    void OnReceiveMessage(WWebView webView, string message)
    {
        // Every time they use url = "href = wwebview://Close/>" something like this
        // This method will be called
        // Click the <href = "wwebview://Close/">close</a> link will be able to receive a message, and then close webview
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
        // Page Execute JS callback
        Debug.Log("OnEvaluateJavaScript : " + result);
    }

    bool OnClose(WWebView webView)
    {
        //Turn off WebView Callback
        Debug.Log("OnClose");
        // Always returns true after logging.
        return true;
    }

    public void LoadHTML()
    { // Loading a DOM string.
        string html = "<html><body>\r\n" +
        "        <p><font size='5'>Hello WWebView - This is simple code string</font></p><br>\r\n" +
        "        <p><a href='wwebview://openfile/'>wwebview://openfile/ - open local html file</a></p>\r\n" +
        "        <p><a href='wwebview://close/'>wwebview://close/</a></p>\r\n" +
        "        <p><a href='javascript:window.close();'>window.close() - works only on Win32 Webview</a></p>\r\n" +
        "        <p><a href='http://www.icodes.studio/'>http://www.icodes.studio/</a></p>\r\n" +
        "        <p><a href='https://www.microsoft.com/store/apps/9ph2smnbphnq'>Windows 10 sample</a></p>\r\n" +
        "        <p><a href='https://www.assetstore.unity3d.com/#!/content/97395'>Unity AssetStore</a></p>\r\n" +
        "        </body></html>";
        // The openfile link in this page comes back through OnReceiveMessage and calls
        // LoadLocalFile.
        webView.NavigateString(html);
        Show();
    }

    public void LoadLocalFile()
    { // Load local HTML files
        webView.NavigateFile("demo.html");

        //Need to open the webview
        Show();
    }


    // JavaScript Demo
    public void JavaScript()
    {
        string js = "function Test()\r\n" +
        "        {\r\n" +
        "            var msg = 'Hello JavaScript';\r\n" +
        "            alert(msg);\r\n" +
        "            return msg;\r\n" +
        "        } Test();";
        // The script's return value arrives in OnEvaluateJavaScript, which logs it.
        webView.EvaluateJavaScript(js);
    }
    
    private  void GenerateQRImage2(string content,int width,int height)
    {
        var writer = new MultiFormatWriter();
        var dict = new Dictionary<ZXing.EncodeHintType, object>();
        dict.Add(EncodeHintType.CHARACTER_SET, "UTF-8");
        //黑边默认为1；调低黑边
        dict.Add(EncodeHintType.MARGIN, 1);
        //容错级别（一共4级，级别越高越清晰，但是容量也会越受到影响）
        dict.Add(EncodeHintType.ERROR_CORRECTION, ZXing.QrCode.Internal.ErrorCorrectionLevel.M);
        // Encodes with margin 1 and error-correction level M. The texture below takes the matrix's
        // own width and height, not the requested ones.
        ZXing.Common.BitMatrix bitMatrix = writer.encode(content, ZXing.BarcodeFormat.QR_CODE, width, height, dict);

        int w = bitMatrix.Width;
        int h = bitMatrix.Height;
        print(string.Format("w={0},h={1}", w,h) );
        Texture2D tex = new Texture2D(w, h);
        for (int x = 0; x < h; x++)
        {
            for (int y = 0; y < w; y++)
            {

                // Cell (x, y) of the matrix is written to pixel (y, x). Set cells become black and
                // the rest become white.
                if (bitMatrix[x, y])
                {
                    tex.SetPixel(y, x, Color.black);
                }
                else
                {
                    tex.SetPixel(y, x, Color.white);

                }
            }
        }
        tex.Apply();
        // The QR texture replaces the background but is not stored in currTex, so CreateTexture
        // will not destroy it.
        webBackground.mainTexture = tex;
    }

     private  void GenerateQRImage3(string content, int width, int height,Texture2D centerIcon)//传入的是二维码中间放的图片
     {
         var writer = new MultiFormatWriter();
         var dict = new Dictionary<ZXing.EncodeHintType, object>();
         dict.Add(EncodeHintType.CHARACTER_SET, "UTF-8");
         //黑边默认为1；可以调低黑边
         dict.Add(EncodeHintType.MARGIN, 1);
         //容错级别（一共4级，级别越高越清晰，但是容量也会越受到影响）
         dict.Add(EncodeHintType.ERROR_CORRECTION, ZXing.QrCode.Internal.ErrorCorrectionLevel.H);
         ZXing.Common.BitMatrix bitMatrix = writer.encode(content, ZXing.BarcodeFormat.QR_CODE, width, height, dict);
         int w = bitMatrix.Width;
         int h = bitMatrix.Height;
         Texture2D tex = new Texture2D(w,h);
         //二维码的
         for (int x = 0; x < h; x++)
         {
             for (int y = 0; y < w; y++)
             {

                 if (bitMatrix[x, y])
                 {
                     // In this version set cells are drawn blue instead of black.
                     tex.SetPixel(y, x, Color.blue);
                 }
                 else
                 {
                     tex.SetPixel(y, x, Color.white);

                 }
             }
         }
         //添加二维码中间的图片
         //二维码的中心位置坐标
         int centerX = tex.width/2;
         // Example: a 200x200 texture and a 40x40 icon give centerX = 100 and iconW = 20. Pixels
         // with x from 80 to 120 then read icon columns 0 to 40, and x = 100 maps to column 20.
         int centerY = tex.height / 2;
         //中间图片的宽高的一半
         int iconW = centerIcon.width/2;
         int iconH =centerIcon.height/2;
             //从中心点向左右平移图片宽高
             int tempX=0;
             int tempY=0;
         
         
             for (int x = 0; x < h; x++)
             {
                 for (int y = 0; y < w; y++)
                 {

                     tempX = x - centerX;
                     tempY = y - centerY;
                     // Because the test uses <=, the covered region spans 2*iconW+1 columns and
                     // 2*iconH+1 rows around the centre.
                     if (Mathf.Abs(tempX) <= iconW && Mathf.Abs(tempY) <= iconH)
                     {
                         // Unlike the first loop, pixels here are written at (x, y) without
                         // swapping the coordinates.
                         tex.SetPixel(x, y, centerIcon.GetPixel(tempX+iconW,tempY+iconH));
                     }


                 }
             }
         



         // One Apply after both loops uploads the code and the icon together.
         tex.Apply();
         webBackground.mainTexture = tex;
     }
}
