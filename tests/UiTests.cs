/*
 * Checks UI components: the score row built from pooled digit sprites, the logo flash material,
 * the render queue modifier, the effect test, and the viewport manager's boxes and emotion labels.
 * ScoreRow builds a score object over a made-up atlas whose sprite sizes are known, and Digits and
 * Xs read back its digit sprites and their x positions. Ui resets the engine, points the data path
 * at this test's folder, copies in the base bundle and initialises the facade. Shown and Face then
 * step frames until the expected object or text appears. Destroyed objects compare equal to null
 * after the next frame, which many checks use.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class UiTests : IDisposable
{
    /// <summary>
    /// One folder per test instance; Dispose deletes it only if it exists, since only tests that
    /// call Ui copy anything into it.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "ui_tests_" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        if (Directory.Exists(dir)) Directory.Delete(dir, true);
    }

    // A score row: digit prefab "Digit" (UISprite over an atlas of digits n0.. with their own widths) and an optional marker.
    static UIScoreObject ScoreRow(UIScoreObject.Side side, bool marker)
    {
        EngineLoop.Reset();
        var atlas = new GameObject("Digits").AddComponent<UIAtlas>();
        // Each entry is name:widthxheight, and digit sprites take the "n" prefix set in
        // m_SpriteNmae.
        atlas.sprites = "n0:10x20;n1:6x20;n2:10x20;n3:12x20;n5:10x20;n7:8x20;n-:8x20;m:20x20";
        var prefab = new GameObject("Digit");
        prefab.AddComponent<UISprite>().atlas = atlas;
        // The prefab is scaled by 2, yet the widths and positions expected below follow the
        // unscaled atlas sizes.
        prefab.transform.localScale = new Vector3(2, 2, 1);
        var score = new GameObject("Score").AddComponent<UIScoreObject>();
        score.m_NumberPrefab = prefab;
        score.m_SpriteNmae = "n";
        score.m_Side = side;
        if (marker)
        {
            score.m_NumberMaker = new GameObject("Marker");
            score.m_NumberMaker.transform.parent = score.transform;
            var m = score.m_NumberMaker.AddComponent<UISprite>();
            // MakePixelPerfect gives the marker the atlas size of m, 20 by 20, which the layouts
            // below count as its width.
            m.atlas = atlas; m.spriteName = "m"; m.MakePixelPerfect();
        }
        return score;
    }

    static UISprite[] Digits(UIScoreObject score) =>
        score.GetComponentsInChildren<UISprite>().Where(s => s.gameObject.name == "Digit").ToArray();

    static float[] Xs(UIScoreObject score) => Digits(score).Select(s => s.transform.localPosition.x).ToArray();

    [Fact]
    public void ScoreShowsOneSizedSpritePerCharacterAfterTheMarker()
    {
        var score = ScoreRow(UIScoreObject.Side.Left, true);
        score.m_Depth = 4;

        score.Score = 305;

        var digits = Digits(score);
        Assert.Equal(new[] { "n3", "n0", "n5" }, digits.Select(d => d.spriteName));
        Assert.Equal(new[] { 12, 10, 10 }, digits.Select(d => d.width));
        Assert.All(digits, d => { Assert.Equal(4, d.depth); Assert.Equal(1f, d.alpha); Assert.Equal(new Vector3(2, 2, 1), d.transform.localScale); });
        // Left alignment reports left edges: the marker takes 0 to 20, so n3 starts at 20, n0 at
        // 20+12=32 and n5 at 32+10=42.
        Assert.Equal(new[] { 20f, 32f, 42f }, Xs(score));
    }

    [Fact]
    public void ScoreCentresOrRightAlignsTheRowWithAndWithoutMarker()
    {
        var score = ScoreRow(UIScoreObject.Side.Center, false);
        score.Score = 20;
        // Centred rows report centres: n2 and n0 make a row 20 wide from -10 to 10, with centres
        // at -5 and 5.
        Assert.Equal(new[] { -5f, 5f }, Xs(score));

        score = ScoreRow(UIScoreObject.Side.Center, true);
        score.Score = 0;
        // With the 20-wide marker and n0, the row is 30 wide from -15, so the marker's centre is
        // -5 and the digit's centre is 10.
        Assert.Equal(-5f, score.m_NumberMaker.transform.localPosition.x);
        Assert.Equal(new[] { 10f }, Xs(score));

        score = ScoreRow(UIScoreObject.Side.Right, true);
        score.Score = -17;
        // Right alignment ends the row at 0 and reports left edges. The marker (20) plus n-, n1
        // and n7 (8, 6 and 8) makes 42, so the marker starts at -42 and the digits at -22, -14 and
        // -8.
        Assert.Equal(-42f, score.m_NumberMaker.transform.localPosition.x);
        Assert.Equal(new[] { "n-", "n1", "n7" }, Digits(score).Select(d => d.spriteName));
        Assert.Equal(new[] { -22f, -14f, -8f }, Xs(score));

        score = ScoreRow(UIScoreObject.Side.Right, false);
        score.Score = 12;
        // Without a marker, n1 and n2 (6 and 10 wide) start at -16 and -10.
        Assert.Equal(new[] { -16f, -10f }, Xs(score));
    }

    [Fact]
    public void ScoreReusesPooledDigitsAndTheManagerClearsThem()
    {
        var score = ScoreRow(UIScoreObject.Side.Left, false);
        var pool = UIScoreNumberManager.Instance;
        score.Score = 12;
        var first = Digits(score).Select(d => d.gameObject).ToArray();

        // Going from two characters to one keeps the first digit object and deactivates the
        // second, while the pool still counts both.
        score.Score = 7;
        Assert.Same(first[0], Digits(score).Single().gameObject);
        Assert.False(first[1].activeSelf);
        Assert.Equal(2, pool.m_CountObjects);
        // Setting the same score again adds no digit.
        score.Score = 7;
        Assert.Single(Digits(score));

        var stranger = new GameObject("Stranger");
        // DestroyPrefab also accepts an object that never came from the pool. After ClearObjects
        // and one frame, all three objects are destroyed and the count is 0.
        pool.DestroyPrefab(stranger);
        pool.ClearObjects();
        EngineLoop.Frame();
        Assert.True(stranger == null && first[0] == null && first[1] == null);
        Assert.Equal(0, pool.ObjectCount());
    }

    [Fact]
    public void ScoreAlphaReachesShownAndLaterDigitsAndTheMarker()
    {
        var score = ScoreRow(UIScoreObject.Side.Left, true);
        score.Score = 5;
        // Alpha set once reaches the shown digit and the marker, and the digit added later for 53
        // gets it too.
        score.SetAlpha(0.25f);
        Assert.Equal(0.25f, Digits(score).Single().alpha);
        Assert.Equal(0.25f, score.m_NumberMaker.GetComponent<UISprite>().alpha);

        score.Score = 53;
        Assert.All(Digits(score), d => Assert.Equal(0.25f, d.alpha));
    }

    [Fact]
    public void LogoFlashGetsItsOwnFlashMaterialAtStartAndSettersFollow()
    {
        EngineLoop.Reset();
        var flash = new GameObject("Logo").AddComponent<UILogoFlash>();
        var texture = flash.GetComponent<UITexture>();
        // Set before the first frame, while there is no material yet; the width is kept and
        // appears once Start has made the material.
        flash.SetWidth(0.5f);
        Assert.Null(texture.material);

        EngineLoop.Frame();
        var mat = texture.material;
        Assert.Equal("Unlit/LogoFlash", mat.shader.name);
        Assert.Equal(0.5f, mat.GetFloat("_Width"));
        // The other properties keep their defaults: angle 135, loop time 1, interval 3 and yellow.
        Assert.Equal(135f, mat.GetFloat("_Angle"));
        Assert.Equal(1f, mat.GetFloat("_LoopTime"));
        Assert.Equal(3f, mat.GetFloat("_Interval"));
        // Yellow is compared after a round trip through Color32, which rounds each channel to a
        // byte.
        Assert.Equal((Color)(Color32)Color.yellow, mat.GetColor("_FlashColor"));

        // After Start the setters write straight into the same material.
        flash.SetAngle(90f);
        flash.SetColor(new Color32(1, 2, 3, 255));
        Assert.Equal(90f, mat.GetFloat("_Angle"));
        Assert.Equal((Color)new Color32(1, 2, 3, 255), mat.GetColor("_FlashColor"));
    }

    static RenderQueueModifier Effect(GameObject parent, RenderQueueModifier.RenderType type)
    {
        var fx = new GameObject("Effect");
        fx.transform.parent = parent.transform;
        // The effect and its child each have a renderer with its own material, so the checks cover
        // child renderers as well as the modifier's own object.
        fx.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("FX"));
        var spark = new GameObject("Spark");
        spark.transform.parent = fx.transform;
        spark.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("FX"));
        var modifier = fx.AddComponent<RenderQueueModifier>();
        modifier.m_type = type;
        return modifier;
    }

    [Fact]
    public void RenderQueueModifierPutsEffectsAboveThePanelOrBelowTheWidget()
    {
        EngineLoop.Reset();
        var panel = new GameObject("Panel").AddComponent<UIPanel>();
        panel.sortingOrder = 4;
        var holder = new GameObject("Holder");
        holder.transform.parent = panel.transform;
        var front = Effect(holder, RenderQueueModifier.RenderType.FRONT);
        var widget = new GameObject("Widget").AddComponent<UISprite>();
        widget.transform.parent = panel.transform;
        var back = Effect(widget.gameObject, RenderQueueModifier.RenderType.BACK);

        EngineLoop.Frames(2);
        // FRONT sets every renderer's sortingOrder to the panel's plus one, so 4 gives 5. BACK
        // puts the material render queue one below the widget's draw call.
        Assert.All(front.GetComponentsInChildren<Renderer>(), r => Assert.Equal(5, r.sortingOrder));
        Assert.All(back.GetComponentsInChildren<Renderer>(), r => Assert.Equal(widget.drawCall.renderQueue - 1, r.material.renderQueue));

        // A change to the panel's order is followed on the next frame: 9 gives 10.
        panel.sortingOrder = 9;
        EngineLoop.Frame();
        Assert.All(front.GetComponentsInChildren<Renderer>(), r => Assert.Equal(10, r.sortingOrder));
        Assert.Empty(EngineLoop.Exceptions);
    }

    [Fact]
    public void RenderQueueModifierWithoutPanelLeavesRenderersAlone()
    {
        EngineLoop.Reset();
        var fx = Effect(new GameObject("Loose"), RenderQueueModifier.RenderType.FRONT);
        EngineLoop.Frames(2);
        // With no UIPanel above, sortingOrder stays at its default of 0.
        Assert.All(fx.GetComponentsInChildren<Renderer>(), r => Assert.Equal(0, r.sortingOrder));
        Assert.Empty(EngineLoop.Exceptions);
    }

    [Fact]
    public void EffectTestAddsItsItemAtStartAndAStarUnderItOnEachRepeat()
    {
        EngineLoop.Reset();
        var root = new GameObject("Root");
        var test = new GameObject("Effect Test").AddComponent<EffectTest>();
        test.m_Root = root;
        test.m_ItemPrefab = new GameObject("Item");
        test.m_StarPrefab = new GameObject("Star");

        // The first frame puts one item under the root, with no stars under it.
        EngineLoop.Frame();
        var item = root.transform.GetChild(0);
        Assert.Equal(0, item.childCount);
        // After 32 more frames one star is under the item, and after 45 more a second; the root
        // keeps its single item.
        EngineLoop.Frames(32);
        Assert.Equal(1, item.childCount);
        EngineLoop.Frames(45);
        Assert.Equal(2, item.childCount);
        Assert.Equal(1, root.transform.childCount);
    }

    // A clean engine whose data path holds the base bundle, as the program extracts it.
    UIViewportManager Ui()
    {
        EngineLoop.Reset();
        // The variable is set before Util.DataPath is read on the next lines.
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", dir);
        string bundle = SLua.AppConst.BaseResBundleName;
        Repo.Copy("Assets/StreamingAssets/" + bundle, Path.Combine(SLua.Util.DataPath, bundle));
        SLua.FacadeManager.Install.Init();
        return UIViewportManager.Install;
    }

    static T Shown<T>() where T : UnityEngine.Object
    {
        // Waits up to 30 frames; the assertion fails the test if the object never appears.
        Assert.True(EngineLoop.RunUntil(() => UnityEngine.Object.FindObjectOfType<T>() != null, 30));
        return UnityEngine.Object.FindObjectOfType<T>();
    }

    [Fact]
    public void LoadingBoxCountsByItselfUntilAValueIsShownAndGoesWhenFinished()
    {
        var ui = Ui();
        ui.AddLoadingBox();
        Assert.True(ui.IsLoading());
        var box = Shown<UILoadingBox>();
        Assert.Same(ui.viewportRoot.transform, box.transform.parent);

        // With no value set, the box counts up by itself and reaches 30% after 92 frames; a value
        // given to SetLoadingValue is shown within 30 frames.
        EngineLoop.Frames(92);
        Assert.Equal("30%", box.m_LabelInfo.text);
        ui.SetLoadingValue(55);
        EngineLoop.Frames(30);
        Assert.Equal("55%", box.m_LabelInfo.text);

        // IsLoading turns false at once, while the box itself is destroyed on the next frame.
        ui.FinishedLoadingBox();
        Assert.False(ui.IsLoading());
        EngineLoop.Frame();
        Assert.True(box == null);
        Assert.Empty(EngineLoop.Exceptions);
    }

    [Fact]
    public void LoadingBoxClosesItselfAtAHundredButNotOnceAValueWasShown()
    {
        var ui = Ui();
        ui.AddLoadingBox();
        var box = Shown<UILoadingBox>();
        // Left alone, the count reaches 100%, which ends loading within 720 frames and removes the
        // box a frame later.
        Assert.True(EngineLoop.RunUntil(() => !ui.IsLoading(), 720));
        Assert.Equal("100%", box.m_LabelInfo.text);
        EngineLoop.Frame();
        Assert.True(box == null);

        ui.AddLoadingBox();
        box = Shown<UILoadingBox>();
        EngineLoop.Frame();
        // Once a value has been set the box no longer closes itself: 99 stays shown through 720
        // frames.
        ui.SetLoadingValue(99);
        Assert.False(EngineLoop.RunUntil(() => !ui.IsLoading(), 720));
        Assert.Equal("99%", box.m_LabelInfo.text);
    }

    [Fact]
    public void ChildViewportsComeFromPrefabsAtTheBasePointAndGoAgain()
    {
        var ui = Ui();
        var prefab = new GameObject("Panel");
        prefab.AddComponent<UIViewportItem>();
        // The base point becomes the local position of each child created afterwards.
        ui.SetChildBasePoint(new Vector3(0, 40, 0));

        var child = ui.CreateChildViewport(prefab);
        Assert.Same(ui.viewportRoot.transform, child.transform.parent);
        Assert.Equal(new Vector3(0, 40, 0), child.transform.localPosition);
        Assert.Same(child.GetComponent<UIViewportItem>(), ui.viewportChilds.Single());

        // Removal from viewportChilds is immediate, while the object is gone only after the next
        // frame.
        ui.DestroyChildViewport(child);
        Assert.Empty(ui.viewportChilds);
        EngineLoop.Frame();
        Assert.True(child == null);

        // From Lua, the overload takes a bundle name, a prefab name and a callback. The prefab
        // loads over later frames and the callback receives the new object.
        SLua.LuaState.main.doString("made = nil UIViewportManager.Install:CreateChildViewport('base_res.unity3d', 'UI Connection Box', function(go) made = go end)");
        Assert.True(EngineLoop.RunUntil(() => SLua.LuaState.main.doString("return made")[0] != null, 30));
        var box = (GameObject)SLua.LuaState.main.doString("return made")[0];
        Assert.Same(ui.viewportRoot.transform, box.transform.parent);
        Assert.NotNull(box.transform.Find("Label Info").GetComponent<UILabel>());
    }

    [Fact]
    public void MessageBoxesShowTheirTextAndEachButtonClosesLoadingCallsItsScriptAndGoes()
    {
        var ui = Ui();
        var lua = SLua.LuaState.main;
        lua.doString("pressed = {} local ui = UIViewportManager.Install ui:AddLoadingBox() ui:MessageBox1('Saved', function(b) pressed.ok = b end)");
        var box1 = Shown<UIMessageBox1>();
        Shown<UILoadingBox>();
        Assert.Equal("Saved", box1.m_LabelInfo.text);

        // Pressing OK closes the loading box, passes the button object itself to the script's
        // callback, and destroys the message box on the next frame.
        box1.onOk.SendMessage("OnClick");
        Assert.False(ui.IsLoading());
        Assert.Same(box1.onOk, lua.doString("return pressed.ok")[0]);
        EngineLoop.Frame();
        Assert.True(box1 == null);
        Assert.Null(UnityEngine.Object.FindObjectOfType<UILoadingBox>());

        // nil is passed for the OK callback; Cancel still calls its own function with the cancel
        // button, and the closed box leaves viewportChilds empty.
        lua.doString("UIViewportManager.Install:MessageBox2('Quit?', nil, function(b) pressed.cancel = b end)");
        var box2 = Shown<UIMessageBox2>();
        Assert.Equal("Quit?", box2.m_LabelInfo.text);
        box2.onCel.SendMessage("OnClick");
        Assert.Same(box2.onCel, lua.doString("return pressed.cancel")[0]);
        EngineLoop.Frame();
        Assert.True(box2 == null);
        Assert.Empty(ui.viewportChilds);
    }

    UILabelFace Face(string text, int width)
    {
        Ui();
        var label = new GameObject("Chat").AddComponent<UILabelFace>();
        label.fontSize = 20;
        label.width = width;
        label.pivot = UIWidget.Pivot.TopLeft;
        label.depth = 2;
        label.text = text;
        // The text changes once the emotion codes have been converted. The RunUntil result is
        // ignored because text without a complete code never changes.
        label.ShowEmotionLabel();
        EngineLoop.RunUntil(() => label.text != text, 30);
        return label;
    }

    [Fact]
    public void EmotionCodeBecomesBlanksWithTheFaceSpriteInTheirPlace()
    {
        var label = Face("ab%p001$cd", 200);
        // The code %p001$ becomes four blanks, and GetConvertText still returns the original. The
        // face sprite 001 is 32 wide, one depth above the label's 2, and placed at x 20 after
        // "ab".
        Assert.Equal("ab    cd", label.text);
        Assert.Equal("ab%p001$cd", label.GetConvertText());
        var face = label.GetComponentsInChildren<UISprite>().Single();
        Assert.Equal("001", face.spriteName);
        Assert.Equal(32, face.width);
        Assert.Equal(3, face.depth);
        Assert.Equal(new Vector3(20, 0, 0), face.transform.localPosition);

        // ClearEmotions removes the face sprite.
        label.ClearEmotions();
        Assert.Empty(label.GetComponentsInChildren<UISprite>());
    }

    [Fact]
    public void EmotionThatDoesNotFitStartsALowerLineAndAnUnterminatedCodeStaysText()
    {
        var label = Face("abcd%p001$", 60);
        // At width 60 the face does not fit after abcd, so the text gets two line breaks and the
        // sprite sits at y -40, two lines of font size 20 down.
        Assert.Equal("abcd\n\n    ", label.text);
        Assert.Equal(new Vector3(0, -40, 0), label.GetComponentsInChildren<UISprite>().Single().transform.localPosition);

        // Without the closing $, the code stays as written, no sprite is made and the earlier
        // sprite is gone.
        label.text = "ab%p001 cd";
        label.ShowEmotionLabel();
        Assert.Equal("ab%p001 cd", label.text);
        Assert.Empty(label.GetComponentsInChildren<UISprite>());
    }
}
