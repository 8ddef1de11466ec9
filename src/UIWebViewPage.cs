/*
 * Hands a URL to a web view chosen by platform. On desktop it passes the URL to the WebViewWindows
 * component of the PC prefab and keeps that object so that CloseUrl can stop it. On mobile both
 * calls do nothing.
 */
using UnityEngine;

public class UIWebViewPage : MonoBehaviour
{
    public GameObject prefabWebPc;
    public GameObject prefabWebMobile;
    GameObject webObject = null;
	// Use this for initialization
	void Start ()
    {	
	}

    public void OpenUrl(string _url)
    {
        if (Application.isMobilePlatform)
        {
        }
        else
        {
            webObject = prefabWebPc;
            WebViewWindows script = webObject.GetComponent<WebViewWindows>();
            script.OpenUrl(_url);
        }
    }

    public void CloseUrl()
    {
        if (Application.isMobilePlatform)
        {
        }
        else
        {
            // Nothing was opened on a panel closed before OpenUrl.
            if (webObject != null)
            {
                WebViewWindows script = webObject.GetComponent<WebViewWindows>();
                script.Stop();
            }
        }
    }

    void OnDestroy()
    {
        // Destroying the panel also stops the desktop view.
        CloseUrl();
    }
}
