using UnityEngine;

public class WebViewDemo : MonoBehaviour
{
    public GameObject prefabViewBox;
	// Use this for initialization
	void Start ()
    {	
	}

    public void OnButtonOpenUrl()
    {
        // AddChild creates another panel under this object on every click.
        GameObject webViewWindows = NGUITools.AddChild(this.gameObject, prefabViewBox);
        UIWebViewPage script = webViewWindows.GetComponent<UIWebViewPage>();
        // The URL has no scheme and is passed on as given.
        script.OpenUrl("baidu.com");
    }

	// Update is called once per frame
	void Update ()
    {	
	}
}
