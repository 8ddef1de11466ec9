using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ICODES.STUDIO.Web;
using SLua;
using UnityEngine;
using Xunit;

public class WebEffectTests
{
    public class SpeedProbe : NcEffectBehaviour
    {
        public float rate = 1f;
        public override void OnUpdateEffectSpeed(float fSpeedRate, bool bRuntime) { rate = fSpeedRate; }
    }

    static string Logged(Action a)
    {
        var was = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try { a(); } finally { Console.SetOut(was); }
        return log.ToString();
    }

    [Fact]
    public void UniWebViewHelpersParseMessagesAndCompareInsets()
    {
        EngineLoop.Reset();
        var m = new UniWebViewMessage("game://move/to/?x=1&name=a%20b+c&flag&k=1=2&x=3?drop=1");
        Assert.Equal("game", m.scheme);
        Assert.Equal("move/to", m.path);
        Assert.Equal(new Dictionary<string, string> { { "x", "3" }, { "name", "a b c" }, { "k", "1" } }, m.args);

        var a = new UniWebViewEdgeInsets(1, 2, 3, 4);
        Assert.True(a == new UniWebViewEdgeInsets(1, 2, 3, 4) && a != new UniWebViewEdgeInsets(4, 3, 2, 1));
        Assert.Equal(a.GetHashCode(), new UniWebViewEdgeInsets(4, 3, 2, 1).GetHashCode());
        Assert.True(a != null && null != a && (UniWebViewEdgeInsets)null == null);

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

    [Fact]
    public void DetachedObjectFollowsSpeedAndActivation()
    {
        EngineLoop.Reset();
        var effect = new GameObject("Effect");
        var link = new GameObject("Link");
        var part = new GameObject("Part");
        part.transform.parent = link.transform;
        var probe = part.AddComponent<SpeedProbe>();
        var detach = NcDetachObject.Create(effect, link);

        NsEffectManager.AdjustSpeedRuntime(effect, 2f);
        Assert.Equal(2f, probe.rate);
        detach.OnUpdateEffectSpeed(3f, false);
        Assert.Equal(2f, probe.rate);

        NsEffectManager.SetActiveRecursively(effect, false);
        Assert.False(link.activeSelf || probe.gameObject.activeSelf || effect.activeSelf);
        NsEffectManager.SetActiveRecursively(effect, true);
        Assert.True(probe.gameObject.activeInHierarchy);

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
        Assert.True(go == null);
    }
}
