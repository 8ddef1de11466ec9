/*
 * Drives the Lua binding end to end. Each test gives the engine a fresh persistent data folder,
 * writes the scripts or config it needs under it, initialises the facade and then runs Lua through
 * LuaState.main. Setup has to come before Write and Init, because Write places files under
 * Util.DataPath and Dispose removes the folder recorded in made. Results come back from doString
 * as an object array, with Lua numbers as long values. The checks look at those results and at the
 * C# objects the scripts touched, and EngineLoop.Frame gives behaviours and coroutines time to
 * run.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using SLua;
using UnityEngine;
using Xunit;

public class LuaTests : IDisposable
{
    /// <summary>
    /// Static so that the static Setup can record the folder; Dispose resets it to null, so a
    /// second Dispose deletes nothing.
    /// </summary>
    static string made;

    public void Dispose()
    {
        // Only an IOException from the delete is swallowed, so a file still held open does not
        // fail a passing test; any other error still propagates.
        if (made != null) try { Directory.Delete(made, true); } catch (IOException) { }
        made = null;
    }

    static string Setup()
    {
        EngineLoop.Reset();
        // The "N" format gives 32 hex digits without hyphens, so every call gets its own folder.
        string dir = made = Path.Combine(Path.GetTempPath(), "luatests_" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", dir);
        Environment.SetEnvironmentVariable("UNITY_IS_EDITOR", "0");
        return dir;
    }

    static void Write(string bundle, string name, string text)
    {
        // CreateDirectory does nothing when the bundle folder already exists, so several files can
        // go into one bundle.
        string folder = Path.Combine(Util.DataPath, bundle);
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, name), text);
    }

    static object[] Run(string code) => LuaState.main.doString(code);

    [Fact]
    public void ScriptReachesCSharpThroughTheBinder()
    {
        Setup();
        Write(AppConst.ConfigBundleName, "Test.ini", "[Server]\nHost=127.0.0.1\n");
        FacadeManager.Install.Init();
        // The digit prefab needs a UISprite, because setting Score from Lua lays out one sprite
        // per character.
        var digit = new GameObject("digit");
        digit.AddComponent<UISprite>();
        var score = new GameObject("score").AddComponent<UIScoreObject>();
        score.m_NumberPrefab = digit;
        LuaState.main["score"] = score;

        // The script sets a long and an enum field, where 2 becomes Side.Right, and reads an ini
        // value through ConfigParser. It then catches two failing calls with pcall: a string where
        // Int64 is expected, and CreateChildViewport given two strings and no callback, which
        // matches no overload.
        var r = Run(@"
            score.Score = 305
            score.m_Side = 2
            local host = SLua.ConfigParser.Create('Test.ini'):GetSetting('Server', 'Host')
            local badOk, badErr = pcall(function() score.Score = 'many' end)
            local vm = UIViewportManager.Install
            local vpOk, vpErr = pcall(vm.CreateChildViewport, vm, 'a', 'b')
            return score.Score, score.m_Side, host, SFSStringMatch('contains').Symbol, SLua.AppConst.AppName, badOk, badErr, vpOk, vpErr");

        Assert.Equal(305L, score.Score);
        Assert.Equal(UIScoreObject.Side.Right, score.m_Side);
        // r[..6] takes the first six results; the type error is only checked for containing its
        // key phrase.
        Assert.Equal(new object[] { 305L, 2L, "127.0.0.1", "contains", AppConst.AppName, false }, r[..6]);
        Assert.Contains("Int64 expected, got string", (string)r[6]);
        Assert.Equal(false, r[7]);
        Assert.Equal("No matched override function CreateChildViewport to call", r[8]);
    }

    [Fact]
    public void BindObjectAndNormalBoxRunTheirFileAtStart()
    {
        Setup();
        Write(AppConst.LuaBundleName, "bind.lua", "bindRuns = (bindRuns or 0) + 1");
        Write(AppConst.LuaBundleName, "box.lua", "boxValue = require('boxmod').v");
        Write(AppConst.LuaBundleName, "boxmod.lua", "return { v = 'from module' }");
        FacadeManager.Install.Init();
        // Clears both globals, so the values read later can only come from the files run at start.
        Run("bindRuns = nil boxValue = nil");
        var go = new GameObject("bound");
        go.AddComponent<LuaBindObject>().lua_file = "bind.lua";
        var empty = new GameObject("empty");
        // An empty lua_file: the component must still go without leaving a LuaBehaviour behind.
        empty.AddComponent<LuaBindObject>().lua_file = "";
        go.AddComponent<UINormalBox>().lua_file = "box.lua";

        EngineLoop.Frame();

        Assert.Empty(EngineLoop.Exceptions);
        // One frame runs each file once: bindRuns is 1, and box.lua reached boxmod.lua in the same
        // bundle through require.
        Assert.Equal(new object[] { 1L, "from module" }, Run("return bindRuns, boxValue"));
        // The bind objects remove themselves after running, while UINormalBox stays on its object.
        Assert.Null(go.GetComponent<LuaBindObject>());
        Assert.Null(empty.GetComponent<LuaBindObject>());
        Assert.Null(empty.GetComponent<LuaBehaviour>());
        Assert.NotNull(go.GetComponent<UINormalBox>());
    }

    static IEnumerator Inner(object yieldBreak)
    {
        yield return null;
        yield return null;
        yield return yieldBreak;
        throw new InvalidOperationException("not reached: the YieldBreak ends the inner iterator");
    }

    [Fact]
    public void LuaCoroutineStartedFromAScriptRunsAcrossFramesAndGetsYieldBreakValues()
    {
        Setup();
        // YieldBreak is a non-public nested type of UnityExtension, so reflection creates it,
        // passing the array of 7 and "x" as its one argument.
        var yieldBreak = Activator.CreateInstance(typeof(UnityExtension).GetNestedType("YieldBreak", BindingFlags.NonPublic), new object[] { new object[] { 7, "x" } });
        LuaState.main["inner"] = Inner(yieldBreak);
        Run(@"steps = {}
            SLua.FacadeManager.Install:StartCoroutine(function()
                steps[#steps + 1] = 'a'
                coroutine.yield(nil)
                steps[#steps + 1] = 'b'
                local n, s = coroutine.yield(inner)
                steps[#steps + 1] = n .. s
            end)");
        // Before any frame the script has already run up to its first yield, so seen[0] is "a".
        var seen = new[] { Run("return table.concat(steps, ',')")[0], null, null, null };
        // Frame 1 resumes to "b" and yields the inner iterator, which takes the next two frames.
        // Its YieldBreak then hands 7 and "x" back as the results of coroutine.yield, so frame 3
        // adds "7x".
        for (int i = 1; i < 4; i++)
        {
            EngineLoop.Frame();
            seen[i] = Run("return table.concat(steps, ',')")[0];
        }

        Assert.Equal(new object[] { "a", "a,b", "a,b", "a,b,7x" }, seen);
        Assert.Empty(EngineLoop.Exceptions);
    }

    [Fact]
    public void AnimationListenersCallTheirLuaFunctions()
    {
        Setup();
        var animator = new GameObject("anim").AddComponent<Animator>();
        var listener = ScriptableObject.CreateInstance<AnimationStateListener>();
        var unset = ScriptableObject.CreateInstance<AnimationStateListener>();
        animator.AddBehaviour(listener);
        animator.AddBehaviour(unset);
        // GetBehaviours returns the listeners in the order they were added.
        Assert.Equal(new[] { listener, unset }, AnimationStateListener.GetBehaviours(animator));

        LuaState.main["anim"] = animator;
        // Each logger records its name, whether the animator it receives is the one bound as anim,
        // the Lua type of the state info, and the layer, for example "entertrueuserdata0".
        Func<string, LuaFunction> logger = name => (LuaFunction)Run(
            "return function(a, info, layer) calls[#calls + 1] = '" + name + "' .. tostring(a == anim) .. type(info) .. layer end")[0];
        Run("calls = {}");
        listener.OnEnter = logger("enter");
        listener.OnUpdate = logger("update");
        listener.OnExit = logger("exit");
        listener.OnMove = logger("move");
        listener.OnIk = logger("ik");

        // Expected order: Play("Run") enters at layer 0, the frame updates, the two direct calls
        // use layers 1 and 2, and Play("Idle") exits before entering again.
        animator.Play("Run");
        EngineLoop.Frame();
        listener.OnStateMove(animator, animator.GetCurrentAnimatorStateInfo(0), 1);
        listener.OnStateIK(animator, animator.GetCurrentAnimatorStateInfo(0), 2);
        animator.Play("Idle");

        // The unset listener has no functions assigned, so it adds nothing to calls and raises no
        // exception.
        Assert.Equal("entertrueuserdata0 updatetrueuserdata0 movetrueuserdata1 iktrueuserdata2 exittrueuserdata0 entertrueuserdata0",
            Run("return table.concat(calls, ' ')")[0]);
        Assert.Empty(EngineLoop.Exceptions);
    }
}
