/*
 * Holds a background UITexture and two corner transforms. OpenUrl and CloseUrl have empty bodies.
 */
using UnityEngine;

public class WebViewMobile : MonoBehaviour
{
    public UITexture webBackground;
    public Transform top_left;
    public Transform bottom_right;
	// Use this for initialization
	void Start ()
    {	
    }

    public void OpenUrl(string _url)
    {
    }

    public void CloseUrl()
    {
    }
}
