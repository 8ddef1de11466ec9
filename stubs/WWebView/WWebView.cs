// Stand-in for ICODES.STUDIO.Web.WWebView (ICODES WWebView plugin): a web view without a browser that keeps size, history and visibility and raises the navigation events.
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace ICODES.STUDIO.Web
{
    public delegate void WWebViewEvent(WWebView webView, string text);
    public delegate void WWebViewFailed(WWebView webView, int code, string url);
    public delegate bool WWebViewClose(WWebView webView);

    public class WWebView : MonoBehaviour
    {
        public event WWebViewEvent OnStartNavigation, OnNavigationCompleted, OnReceiveMessage, OnEvaluateJavaScript;
        public event WWebViewFailed OnNavigationFailed;
        public event WWebViewClose OnClose;

        const string DataUrl = "data:text/html,";
        readonly List<string> history = new List<string>();
        int index = -1;
        string loading;
        Vector2 size;

        public bool visible { get; private set; }
        public Texture2D texture { get; private set; }
        public string url { get { return index < 0 ? null : history[index]; } }
        // Content of the loaded page: the string or local file; web pages have none without a browser.
        public string html { get; private set; }
        public float Alpha { get; set; } = 1f;

        // No browser, so no cache to clear.
        public void ClearCache() { }

        public void Initialize(Vector4 margins, Vector2 size) { this.size = size; }

        public int GetActualWidth() { return (int)size.x; }

        public int GetActualHeight() { return (int)size.y; }

        public void SetTexture(Texture2D texture) { this.texture = texture; }

        public void Show() { visible = true; }

        public void Hide() { visible = false; }

        // A wwebview:// link goes to OnReceiveMessage and a javascript: link is run; neither is a page.
        public void Navigate(string url)
        {
            if (url.StartsWith("wwebview://")) { if (OnReceiveMessage != null) OnReceiveMessage(this, url); return; }
            if (url.StartsWith("javascript:")) { EvaluateJavaScript(url.Substring(11)); return; }
            history.RemoveRange(index + 1, history.Count - index - 1);
            history.Add(url);
            index++;
            Load();
        }

        public void NavigateString(string html) { Navigate(DataUrl + html); }

        public void NavigateFile(string path) { Navigate("file://" + Path.Combine(Application.streamingAssetsPath, path)); }

        // No script engine: window.close() asks OnClose, whose true closes the view; other scripts give an empty result.
        public void EvaluateJavaScript(string script)
        {
            if (script.Contains("window.close()"))
            {
                if (OnClose == null || OnClose(this)) { Stop(); Hide(); }
            }
            else if (OnEvaluateJavaScript != null) OnEvaluateJavaScript(this, string.Empty);
        }

        public void Refresh() { if (index >= 0) Load(); }

        public void GoBack() { if (index > 0) { index--; Load(); } }

        public void GoForward() { if (index < history.Count - 1) { index++; Load(); } }

        // Drops the load in progress, so it neither completes nor fails.
        public void Stop() { loading = null; }

        // No page to take mouse input: the last event is kept as (state, deltaX, x, y).
        public int[] lastInput { get; private set; }
        public void InputEvent(int state, int deltaX, int x, int y) { lastInput = new[] { state, deltaX, x, y }; }

        void Load()
        {
            loading = url;
            if (OnStartNavigation != null) OnStartNavigation(this, loading);
        }

        // A load ends on the frame after it starts.
        void Update()
        {
            if (loading == null) return;
            string page = loading;
            loading = null;
            string file = page.StartsWith("file://") ? page.Substring(7) : null;
            if (file != null && !File.Exists(file)) { if (OnNavigationFailed != null) OnNavigationFailed(this, 404, page); return; }
            html = page.StartsWith(DataUrl) ? page.Substring(DataUrl.Length) : file != null ? File.ReadAllText(file) : null;
            if (OnNavigationCompleted != null) OnNavigationCompleted(this, page);
        }
    }
}
