/*
 * Tests for the web view page, the login view, the UniWebView helper types, the road-sheet
 * download, the effect helpers and the staged quit, each driven through EngineLoop frames. Start
 * resets the engine, points the Unity environment variables at a fresh temp folder and inits
 * FacadeManager; Dispose deletes that folder after each test. Logged captures console output so
 * callbacks that only print can be asserted. Tests that leave work pending step frames with Frame,
 * Frames or RunUntil before asserting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ICODES.STUDIO.Web;
using SLua;
using UnityEngine;
using Xunit;

public class WebEffectTests : IDisposable
{
    /// <summary>
    /// Temp folder of the running test; static so the static Start can set it and Dispose can
    /// remove it.
    /// </summary>
    static string made;

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("UNITY_PLATFORM", null);
        // A folder still in use is left behind rather than failing the test during cleanup.
        if (made != null) try { Directory.Delete(made, true); } catch (IOException) { }
        made = null;
    }

    public class SpeedProbe : NcEffectBehaviour
    {
        /// <summary>
        /// Holds the last speed rate the effect system pushed, so tests can see whether a speed
        /// change reached this object.
        /// </summary>
        public float rate = 1f;
        public override void OnUpdateEffectSpeed(float fSpeedRate, bool bRuntime) { rate = fSpeedRate; }
    }

    // A clean engine on the given platform, with a data path that holds the sample base bundle.
    static string Start(string platform)
    {
        // The environment variables are set before Util.DataPath is read for the copy and before
        // Init runs, so both see this test's folder and platform.
        EngineLoop.Reset();
        string dir = made = Path.Combine(Path.GetTempPath(), "webtests_" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", dir);
        Environment.SetEnvironmentVariable("UNITY_PLATFORM", platform);
        Environment.SetEnvironmentVariable("UNITY_IS_EDITOR", "0");
        Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS_PATH", Path.Combine(Repo.Root, "Assets", "StreamingAssets"));
        Repo.Copy("Assets/StreamingAssets/" + AppConst.BaseResBundleName, Util.DataPath + AppConst.BaseResBundleName);
        FacadeManager.Install.Init();
        return dir;
    }

    static string Logged(Action a)
    {
        var was = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        // The finally restores the real console even when the action throws, so later output is
        // not lost into a dead writer.
        try { a(); } finally { Console.SetOut(was); }
        return log.ToString();
    }

    static T[] All<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectsOfType<T>();

    const string WebBox = @"object Root
component UIWebViewPage
prefabWebPc = @Root/Web
object Root/Web
component WebViewWindows
webBackground = @Root/Web/Background:UITexture
top_left = @Root/Web/TopLeft:Transform
bottom_right = @Root/Web/BottomRight:Transform
object Root/Web/Background
component UITexture
object Root/Web/TopLeft
component Transform
localPosition = (-1,0.5,0)
object Root/Web/BottomRight
component Transform
localPosition = (1,-0.5,0)
";

    [Fact]
    public void DemoButtonOpensAWebPageThroughTheDesktopView()
    {
        string dir = Start("LinuxPlayer");
        // With orthographicSize 1 the 720 px height spans world y -1..1 and the 1440 px width
        // spans x -2..2, 360 px per unit. The corners then map to left 360, top 180, right 360,
        // bottom 180, a 720 by 360 area.
        Screen.SetResolution(1440, 720, false);
        var cam = new GameObject("UI Camera").AddComponent<UICamera>().GetComponent<Camera>();
        cam.orthographic = true;
        cam.orthographicSize = 1;
        // The bundle is a folder whose files are its assets, so the prefab is written into it
        // before loading.
        Directory.CreateDirectory(dir + "/ui.unity3d");
        File.WriteAllText(dir + "/ui.unity3d/Web Box.prefab", WebBox);
        var demo = new GameObject("Demo").AddComponent<WebViewDemo>();
        demo.prefabViewBox = AssetBundle.LoadFromFile(dir + "/ui.unity3d").LoadAsset<GameObject>("Web Box");

        string log = Logged(demo.OnButtonOpenUrl);
        var page = demo.GetComponentInChildren<UIWebViewPage>();
        var view = page.GetComponentInChildren<WWebView>();
        var background = page.GetComponentInChildren<UITexture>();
        Assert.Contains("top=180, left=360, bottom=180, right=360   t_w=720, t_h=360", log);
        Assert.Same(background.mainTexture, view.texture);
        Assert.Equal(new[] { 720, 360, 720, 360 }, new[] { view.texture.width, view.texture.height, background.width, background.height });
        Assert.Equal("baidu.com", view.url);
        Assert.False(view.visible);
        // Alpha is zeroed here so the next assertion shows that completing the navigation sets it
        // back to 1.
        background.alpha = 0;

        log = Logged(() => EngineLoop.Frame());
        Assert.Contains("OnNavigationCompleted : baidu.com", log);
        Assert.Equal(1f, background.alpha);

        // The page's link to wwebview://loadstring/ loads the demo HTML and shows the view.
        view.Navigate("wwebview://loadstring/");
        EngineLoop.Frame();
        Assert.Contains("Hello WWebView", view.html);
        Assert.True(view.visible);
        // Its wwebview://openfile/ link opens the demo page of the streaming assets.
        view.Navigate("wwebview://openfile/");
        EngineLoop.Frame();
        Assert.Equal(File.ReadAllText(Path.Combine(Repo.Root, "Assets", "StreamingAssets", "demo.html")), view.html);

        // A new URL gets a new texture; closing the page stops its load.
        var first = view.texture;
        // Opening a new URL replaces the view's texture instead of reusing the old one.
        page.OpenUrl("file://" + dir + "/none.html");
        Assert.NotSame(first, view.texture);
        page.CloseUrl();
        log = Logged(() => EngineLoop.Frame());
        // After CloseUrl no navigation callback of any kind fires for the pending load.
        Assert.DoesNotContain("OnNavigation", log);

        // A press inside the area reaches the page at the area's own coordinates; a second
        // panel, never opened, takes the same press and is closed without a fault.
        background.gameObject.AddComponent<BoxCollider>().size = new Vector3(2, 1, 1);
        var idle = NGUITools.AddChild(demo.gameObject, demo.prefabViewBox);
        // Press at x 460, y 440: 460 - 360 = 100 from the area's left edge, and the top edge at y
        // 540 gives 540 - 440 = 100 down, the last two values checked below.
        Input.mousePosition = new Vector3(460, 440, 0);
        Input.SetMouseButton(0, true);
        EngineLoop.Frame();
        Input.SetMouseButton(0, false);
        Assert.Equal(new[] { 1, 0, 100, 100 }, view.lastInput);
        Assert.Empty(EngineLoop.Exceptions);
        // Destroying the never-opened panel runs its teardown; the check after the next frame
        // shows that this raises nothing.
        UnityEngine.Object.Destroy(idle);
        EngineLoop.Frame();
        Assert.Empty(EngineLoop.Exceptions);
    }

    [Fact]
    public void WechatLoginClosesTheLoadingBoxWhenThePageLoads()
    {
        string dir = Start("LinuxPlayer");
        File.WriteAllText(dir + "/login.html", "<p>scan</p>");
        var go = new GameObject("Wechat");
        var login = go.AddComponent<WeViewWechatLogin>();
        login.webBackground = new GameObject("Background").AddComponent<UITexture>();

        login.OpenUrl("file://" + dir + "/login.html");
        // The loading box is up as soon as the load starts, before any frame runs.
        Assert.True(UIViewportManager.Install.IsLoading());
        Assert.Equal(new[] { 640, 600 }, new[] { login.webBackground.mainTexture.width, login.webBackground.mainTexture.height });
        // Three frames give the file load time to finish and close the loading box.
        EngineLoop.Frames(3);

        Assert.False(UIViewportManager.Install.IsLoading());
        Assert.Empty(All<UILoadingBox>());
        Assert.Equal("<p>scan</p>", go.GetComponent<WWebView>().html);
        Assert.Equal(1f, login.webBackground.alpha);
    }

    [Fact]
    public void WechatLoginClosesTheLoadingBoxWhenThePageFails()
    {
        string dir = Start("LinuxPlayer");
        var login = new GameObject("Wechat").AddComponent<WeViewWechatLogin>();
        login.webBackground = new GameObject("Background").AddComponent<UITexture>();

        string log = Logged(() => login.OpenUrl("file://" + dir + "/missing.html"));
        // The condition should stay false because the box is closed on failure; running to the
        // frame limit gives the failure callback its chance to fire and lets the test see that no
        // box comes back.
        log += Logged(() => EngineLoop.RunUntil(() => All<UILoadingBox>().Length > 0, 50));

        Assert.Contains("OnNavigationFailed : errorcode: 404", log);
        Assert.False(UIViewportManager.Install.IsLoading());
        Assert.Empty(All<UILoadingBox>());
    }

    [Fact]
    public void UniWebViewHelpersParseMessagesAndCompareInsets()
    {
        EngineLoop.Reset();
        var m = new UniWebViewMessage("game://move/to/?x=1&name=a%20b+c&flag&k=1=2&x=3?drop=1");
        Assert.Equal("game", m.scheme);
        Assert.Equal("move/to", m.path);
        // Expected parse: a repeated key keeps its last value (x = 3), %20 and + both become
        // spaces, "flag" with no '=' is dropped, k keeps only "1", and text after a second '?' is
        // cut off. The trailing slash of the path is gone.
        Assert.Equal(new Dictionary<string, string> { { "x", "3" }, { "name", "a b c" }, { "k", "1" } }, m.args);
        // Only the first "://" ends the scheme: a link in the path or a value stays whole.
        m = new UniWebViewMessage("game://open/http://a.b/?url=http://c.d/e");
        Assert.Equal(new[] { "game", "open/http://a.b", "http://c.d/e" }, new[] { m.scheme, m.path, m.args["url"] });

        var a = new UniWebViewEdgeInsets(1, 2, 3, 4);
        Assert.True(a == new UniWebViewEdgeInsets(1, 2, 3, 4) && a != new UniWebViewEdgeInsets(4, 3, 2, 1));
        // Insets with the same values in reverse order are expected to give the same hash while
        // comparing unequal.
        Assert.Equal(a.GetHashCode(), new UniWebViewEdgeInsets(4, 3, 2, 1).GetHashCode());
        Assert.True(a != null && null != a && (UniWebViewEdgeInsets)null == null);

        // 12.9 pixels gives 12, so the fraction is dropped rather than rounded.
        Assert.Equal(12, UniWebViewHelper.ConvertPixelToPoint(12.9f, true));
        Assert.Equal(Screen.width, UniWebViewHelper.screenWidth);
        Assert.Equal(string.Empty, UniWebViewHelper.streamingAssetURLForPath("a.html"));
    }

    [Fact]
    public void UniWebViewMessageWithoutASchemeIsOnlyLogged()
    {
        UniWebViewMessage m = default;
        string log = Logged(() => m = new UniWebViewMessage("no scheme?a=1"));
        Assert.Contains("Bad url scheme. Can not be parsed to UniWebViewMessage: no scheme?a=1", log);
        Assert.Equal("no scheme?a=1", m.rawMessage);
        Assert.Null(m.scheme);
        Assert.Null(m.args);
    }

    static string RoadSheets(string platform, out string source)
    {
        string dir = Start(platform);
        source = Path.Combine(dir, "server", "R1");
        Directory.CreateDirectory(source);
        Directory.CreateDirectory(Util.DataPath + AppConst.ConfigBundleName);
        File.WriteAllText(Util.DataPath + AppConst.ConfigBundleName + "/" + AppConst.ClientConfigName, "[FiveStars]\n下载路单=file://" + dir + "/server/\n");
        return dir;
    }

    static string BoxText() => All<UIMessageBox1>().Single().m_LabelInfo.text;

    [Fact]
    public void RoadSheetIsDownloadedIntoThePlatformFolder()
    {
        string dir = RoadSheets("IPhonePlayer", out string source);
        // Round 42 is looked up as a file name padded to five digits, 00042; round 7 below becomes
        // 00007.
        File.WriteAllBytes(source + "/第00042轮牌路.zip", new byte[] { 80, 75, 5, 6 });
        var download = new GameObject("Download").AddComponent<FiveStarsDownload>();

        download.DownloadZipPath("R1", 42);
        Assert.True(UIViewportManager.Install.IsLoading());
        Assert.True(EngineLoop.RunUntil(() => All<UIMessageBox1>().Length > 0, 200));

        // The copy lands under the data folder in a fixed folder plus the sheet name R1, keeping
        // the padded file name.
        string saved = dir + "/五星牌路/R1/第00042轮牌路.zip";
        Assert.Equal(new byte[] { 80, 75, 5, 6 }, File.ReadAllBytes(saved));
        // The success message shows the round unpadded (42) while the saved file name keeps the
        // padding.
        Assert.Equal("R1 第42轮\n存储路径:" + saved + "\n本轮路单下载成功!", BoxText());
        Assert.False(UIViewportManager.Install.IsLoading());

        File.WriteAllText(source + "/第00042轮密码.txt", "1234");
        download.DownloadPasswordFile("R1", 42);
        Assert.True(EngineLoop.RunUntil(() => File.Exists(dir + "/五星牌路/R1/第00042轮密码.txt"), 200));
        Assert.Equal("1234", File.ReadAllText(dir + "/五星牌路/R1/第00042轮密码.txt"));
    }

    [Fact]
    public void MissingRoadSheetShowsTheFailureBox()
    {
        RoadSheets("IPhonePlayer", out _);
        new GameObject("Download").AddComponent<FiveStarsDownload>().DownloadZipPath("R1", 7);

        Assert.True(EngineLoop.RunUntil(() => All<UIMessageBox1>().Length > 0, 200));
        Assert.Equal("路单文件:第00007轮牌路.zip下载失败!", BoxText());
        Assert.False(UIViewportManager.Install.IsLoading());
    }

    [Fact]
    public void DetachedObjectFollowsSpeedAndActivation()
    {
        EngineLoop.Reset();
        var effect = new GameObject("Effect");
        var link = new GameObject("Link");
        var part = new GameObject("Part");
        part.transform.parent = link.transform;
        var probe = part.AddComponent<SpeedProbe>();
        // Link is not a child of the effect; only the detach component ties the two together.
        var detach = NcDetachObject.Create(effect, link);

        NsEffectManager.AdjustSpeedRuntime(effect, 2f);
        Assert.Equal(2f, probe.rate);
        // A direct call with bRuntime false does not pass the rate on, so the probe keeps 2.
        detach.OnUpdateEffectSpeed(3f, false);
        Assert.Equal(2f, probe.rate);

        NsEffectManager.SetActiveRecursively(effect, false);
        // Deactivating the effect also turns off the linked object and its part, though they sit
        // outside its hierarchy.
        Assert.False(link.activeSelf || probe.gameObject.activeSelf || effect.activeSelf);
        NsEffectManager.SetActiveRecursively(effect, true);
        Assert.True(probe.gameObject.activeInHierarchy);

        // Once the link is cleared the linked object no longer follows the effect's activation.
        detach.m_LinkGameObject = null;
        NsEffectManager.SetActiveRecursively(effect, false);
        Assert.True(link.activeSelf);
    }

    [Fact]
    public void DontActiveRemovesItsObjectOnWake()
    {
        EngineLoop.Reset();
        var go = new GameObject("Spark");
        go.AddComponent<NcDontActive>();
        EngineLoop.Frame();
        // Unity's == returns true for a destroyed object, so this shows the object was removed
        // during its first frame.
        Assert.True(go == null);
    }

    [Fact]
    public void RealQuitDestroysTheManagersOnePerFrameThenQuits()
    {
        Start("LinuxPlayer");
        // The flag is static, so a value left by an earlier test is cleared first.
        ApplicationRealQuit.is_real_quit = false;
        var facade = FacadeManager.Install;
        var bundles = AssetBundleManager.Install.gameObject;
        // Expected destruction order, one object per frame, ending with the facade.
        var order = new UnityEngine.Object[] { bundles, facade.Thread, facade.Resource, facade.AudioManager, facade.Download, facade.Network, facade };

        ApplicationRealQuit.OnRealQuit();
        EngineLoop.Frame();
        // A second request while quitting must not add another quit behaviour.
        ApplicationRealQuit.OnRealQuit();
        Assert.Single(All<ApplicationRealQuit>());
        var gone = new List<int>();
        for (int i = 0; i < 12 && !EngineLoop.QuitRequested; i++)
        {
            // Counts destroyed objects before each frame; the loop stops once a quit is requested,
            // with 12 as a safety cap.
            gone.Add(order.Count(o => o == null));
            EngineLoop.Frame();
        }
        // The missing main Lua behaviour takes its frame too.
        Assert.Equal(new[] { 1, 1, 2, 3, 4, 5, 6, 7, 7, 7 }, gone);
        Assert.True(EngineLoop.QuitRequested);
    }
}
