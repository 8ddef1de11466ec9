/*
 * Drives the player's start-up from end to end against a local game server and the repository's
 * shipped resources, then the in-game update screen that follows a login. The constructor points
 * the persistent and data paths at a fresh temporary folder through environment variables before
 * anything reads them, and starts the server; Dispose stops the server and deletes the folder.
 * Start builds the first scene's GameInstall and a Spy, then steps frames until Login is active,
 * sampling the loading bar on each frame. UpdateScreen builds on Start: it logs in, prepares a
 * private copy of the resource server and instantiates the update screen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using SfsServer;
using SLua;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The start: the boot screen from GameInstall to the Login scene on the shipped content, and the
// in-game update screen.
public class BootTests : IDisposable
{
    /// <summary>
    /// Records each message as its name, "=", and whatever Status returns at that moment, so a test
    /// sees the status text of the object under test when the message arrived.
    /// </summary>
    public class Spy : NotiObject
    {
        public readonly List<string> Seen = new List<string>();
        public Func<string> Status = () => "";
        void Awake() { RegisterMessage(this); }
        public override void OnMessage(SLua.Message message) { Seen.Add(message.Name + "=" + Status()); }
    }

    /// <summary>
    /// A folder unique to this test instance serves as both the persistent path and the data path,
    /// so each test begins with nothing extracted or downloaded.
    /// </summary>
    readonly string data = Path.Combine(Path.GetTempPath(), "boot_" + Guid.NewGuid().ToString("N"));
    readonly GameServer server = new GameServer(File.ReadAllText(Path.Combine(Repo.Root, "stubs", "SfsServer", "server.ini")));

    public BootTests()
    {
        EngineLoop.Reset();
        // These variables must be set before the first read, because Application rebuilds each
        // path from its variable on every call and PlayerPrefs reopens its file when that path
        // changes.
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", data);
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", data);
        Environment.SetEnvironmentVariable("UNITY_IS_EDITOR", "0");
        Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS_PATH", Path.Combine(Repo.Root, "Assets", "StreamingAssets"));
        // The resource server is the repository's ResourceServer folder, given as a file URI that
        // ends in a slash.
        Environment.SetEnvironmentVariable("GAME_RESOURCE_URL", new Uri(Path.Combine(Repo.Root, "ResourceServer") + "/").AbsoluteUri);
        server.Start();
    }

    public void Dispose()
    {
        EngineLoop.Reset();
        server.Stop();
        // Only the resource URL and the editor flag are put back here; the next test's constructor
        // sets the path variables again.
        Environment.SetEnvironmentVariable("GAME_RESOURCE_URL", null);
        Environment.SetEnvironmentVariable("UNITY_IS_EDITOR", "0");
        if (Directory.Exists(data)) Directory.Delete(data, true);
    }

    /// <summary>
    /// Reads a private instance field by reflection. A name that does not exist makes GetField
    /// return null, and the call then throws NullReferenceException.
    /// </summary>
    static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o); }

    // One start of the player: the first scene's object, frames until the Login scene is loaded.
    (List<string> seen, List<float> bars) Start()
    {
        // Resetting here lets one test start the player twice. The data folder is not cleared, so
        // a second start sees the files left by the first.
        EngineLoop.Reset();
        var install = new GameObject("GameInstall").AddComponent<GameInstall>();
        // Giving the bar a texture instance of its own lets its GUI draw calls be picked out below
        // by reference.
        install.progress_middle = new Texture2D(16, 20);
        var spy = new GameObject("spy").AddComponent<Spy>();
        spy.Status = () => Field<string>(install, "str_main_information");
        var bars = new List<float>();
        Assert.True(EngineLoop.RunUntil(() =>
        {
            foreach (var bar in EngineLoop.Gui.Where(g => g.texture == install.progress_middle))
                bars.Add(bar.rect.width / Screen.width);
            return SceneManager.GetActiveScene().name == "Login";
        }, 3000));
        return (spy.Seen, bars);
    }

    [Fact]
    public void BootExtractsUpdatesRunsMainLuaReachesTheServerAndLoadsLogin()
    {
        var (seen, bars) = Start();

        // One line of the shipped files.txt per file, and the extraction reports this total.
        int files = File.ReadAllLines(Path.Combine(Repo.Root, "Assets", "StreamingAssets", "files.txt")).Length;
        Assert.Equal("EXTRACT_RESOURCE_START=正在进行资源版本检查", seen[0]);
        Assert.Contains("EXTRACT_RESOURCE=检查资源文件总数(" + files + ")", seen);
        Assert.Contains("UPDATE_RESOURCE_COUNT=开始进行资源更新", seen);
        Assert.Contains(seen, s => s.StartsWith("DOWNLOAD_PROGRESS=正在更新("));
        // main.lua ran (the downloaded one) before the game server was reached.
        Assert.Equal(File.ReadAllText(Path.Combine(Repo.Root, "ResourceServer", "lua.unity3d", "main.lua")),
            File.ReadAllText(Path.Combine(Util.DataPath, "lua.unity3d", "main.lua")));
        Assert.True(seen.IndexOf("NETWORK_CONNECT_START=正在获取服务器列表") < seen.IndexOf("NETWORK_CONNECT_ENDED=正在获取服务器列表"));
        // The bar passes through its bands: check, update, initial resources, then the scene.
        Assert.Contains(bars, b => b > 0 && b <= 0.25f);
        Assert.Contains(bars, b => b == 0.8f);
        Assert.True(bars.Last() >= 0.85f);
        // Counts bundle-load notices between the start of the update and the end of the connect;
        // the boot saves the same count in PlayerPrefs.
        int loads = seen.SkipWhile(s => !s.StartsWith("UPDATE_RESOURCE_START")).TakeWhile(s => !s.StartsWith("NETWORK_CONNECT_ENDED")).Count(s => s.StartsWith("RESOURCE_BUNDLE_LOAD"));
        Assert.True(loads > 0);
        Assert.Equal(loads, PlayerPrefs.GetInt(GameInstall.LOADING_COUNT_MAX_KEY, -1));
        // The Login scene replaced the boot scene; the managers marked DontDestroyOnLoad live on.
        Assert.Empty(UnityEngine.Object.FindObjectsOfType<GameInstall>());
        Assert.NotNull(GameObject.Find("FacadeManager"));

        // The player closes: the connection ends and the download worker stops.
        Thread worker = Field<Thread>(ThreadManager.Install, "thread");
        EngineLoop.Close();
        Assert.True(worker.Join(2000));
        // The server sees the client drop on its own schedule, so this polls for up to five
        // seconds.
        Assert.True(SpinWait.SpinUntil(() => server.Clients.Length == 0, 5000));

        // A second start on the same data folder extracts and downloads nothing, yet the update
        // step still reports its end.
        var (again, _) = Start();
        Assert.DoesNotContain(again, s => s.StartsWith("EXTRACT_RESOURCE") || s.StartsWith("DOWNLOAD_START"));
        Assert.Contains(again, s => s.StartsWith("UPDATE_RESOURCE_ENDED"));
    }

    [Fact]
    public void EditorModeRunsMainLuaFromTheProjectFolder()
    {
        // Editor mode with the data path on the project's Assets folder; this test also expects no
        // exception to reach Debug.LogException.
        Environment.SetEnvironmentVariable("UNITY_IS_EDITOR", "1");
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", Path.Combine(Repo.Root, "Assets"));
        var (seen, _) = Start();
        Assert.Contains(seen, s => s.StartsWith("RESOURCE_BUNDLE_LOAD=正在加载初始资源"));
        Assert.Empty(EngineLoop.Exceptions);
    }

    // The in-game update screen from its shipped prefab, for the logged-in player.
    UpdateProgressRoot UpdateScreen()
    {
        Start();
        NetworkManager net = NetworkManager.Install;
        var login = Sfs2X.Entities.Data.SFSObject.NewInstance();
        login.PutUtfString(ParamKey.REQUEST_KEY, "账号登录");
        // Logs in through a SmartFox extension request sent to the last joined room, then waits
        // until the network manager marks the player as logged in.
        net.GetSmartFox().Send(new Sfs2X.Requests.ExtensionRequest(RequestCode.GAME_CLIENT_LOGIN, login, net.GetLastJoinRoom()));
        Assert.True(EngineLoop.RunUntil(() => net.SelfLogined, 3000));
        long id = net.GetSelfData().GetLong("ID");
        // The next group and scene are saved under keys ending in the player's ID.
        PlayerPrefs.SetString("NextLoadingGroup" + id, "Lobby");
        PlayerPrefs.SetString("NextLoadingScene" + id, "Lobby");
        // A resource server that has the next scene, which the client lacks.
        string server = Path.Combine(data, "server");
        Repo.Copy("ResourceServer", server);
        Directory.CreateDirectory(Path.Combine(server, "lobby_scene.unity3d"));
        File.WriteAllText(Path.Combine(server, "lobby_scene.unity3d", "Lobby"), "scene placeholder\n");
        // Adds the new file to the copied list as path|md5|size; 18 is the 17 characters of "scene
        // placeholder" plus the newline.
        File.AppendAllText(Path.Combine(server, "files.txt"), "lobby_scene.unity3d/Lobby|" + Util.md5file(Path.Combine(server, "lobby_scene.unity3d", "Lobby")) + "|18\n");
        // From here on the client updates against the copy instead of the repository folder.
        Environment.SetEnvironmentVariable("GAME_RESOURCE_URL", new Uri(server + "/").AbsoluteUri);

        UpdateProgressRoot screen = null;
        // The screen comes from the base resource bundle; the callback runs once the bundle has
        // loaded, which must happen within ten steps.
        ResourceManager.Install.LoadPrefab(AppConst.BaseResBundleName, "UI Update Progress",
            prefab => screen = UnityEngine.Object.Instantiate(prefab).GetComponent<UpdateProgressRoot>());
        Assert.True(EngineLoop.RunUntil(() => screen != null, 10));
        return screen;
    }

    [Fact]
    public void UpdateScreenUpdatesTheSavedGroupThenLoadsTheNextScene()
    {
        UpdateProgressRoot screen = UpdateScreen();
        var texts = new List<string>();
        var spy = new GameObject("spy").AddComponent<Spy>();
        // This spy reads the update screen's own status field.
        spy.Status = () => Field<string>(screen, "str_main_information");
        EngineLoop.Frame();
        UILabel info = Util.Child(screen.gameObject, "Anchor Center/Label Loading Info").GetComponent<UILabel>();
        UISlider bar = Util.Child(screen.gameObject, "Anchor Buttom Left/Progress Bar").GetComponent<UISlider>();
        // The label text is sampled on every frame until Lobby is active; the count check below
        // needs at least 88 samples.
        Assert.True(EngineLoop.RunUntil(() => { texts.Add(info.text); return SceneManager.GetActiveScene().name == "Lobby"; }, 10000));
        Assert.Contains(spy.Seen, t => t.StartsWith("DOWNLOAD_ENDED=正在更新游戏资源包("));
        Assert.Contains(texts, t => t.StartsWith("正在加载游戏资源(不消耗流量)"));
        Assert.True(File.Exists(Path.Combine(Util.DataPath, "lobby_scene.unity3d", "Lobby")));
        Assert.True(texts.Count >= 88);
        // Precision 1 compares the values after rounding to one decimal place.
        Assert.Equal(1f, bar.value, 1);
        // The Lobby scene replaced the screen; the boot screen, gone since Login, started no second connection.
        Assert.True(screen == null);
        // Only the connection made at boot exists.
        Assert.Single(server.Clients);
    }

    [Fact]
    public void OutsideProgressDrivesTheBarAndTheHandlerMovesOn()
    {
        UpdateProgressRoot screen = UpdateScreen();
        EngineLoop.Frame();
        UILabel info = Util.Child(screen.gameObject, "Anchor Center/Label Loading Info").GetComponent<UILabel>();
        // Frames paced as the player paces them, so that the download threads keep up with game time.
        Assert.True(EngineLoop.RunUntil(() => { Thread.Sleep(30); return info.text.StartsWith("正在加载游戏资源"); }, 80));
        screen.UpdateProgress(0.4);
        // After 120 more frames the bar still holds 0.4 and Login is still active, so the screen
        // waits for HandleToNextScene instead of moving on by itself.
        EngineLoop.Frames(120);
        Assert.Equal(0.4f, Util.Child(screen.gameObject, "Anchor Buttom Left/Progress Bar").GetComponent<UISlider>().value, 3);
        Assert.Equal("Login", SceneManager.GetActiveScene().name);
        screen.HandleToNextScene();
        Assert.True(EngineLoop.RunUntil(() => SceneManager.GetActiveScene().name == "Lobby", 30));
    }
}
