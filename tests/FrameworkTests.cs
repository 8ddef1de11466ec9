/*
 * Exercises the framework's managers one at a time: message routing to commands and views, the ini
 * parser, bundle loading and caching, extraction and download of resources, and audio settings.
 * Each test gets a fresh temporary root, whose persistent, streaming and data folders the
 * constructor sets through environment variables. Most tests write the files they need before
 * calling FacadeManager.Install.Init, because Init reads them. Folder fakes a StreamingAssets or
 * resource server folder together with its files.txt, and RunFor steps frames in real time for
 * work done on download threads. RecordingView and CountingCommand record what reaches them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using SLua;
using UnityEngine;
using Xunit;

// Messages, settings, resources, the update and audio, through FacadeManager.Init.
public class FrameworkTests : IDisposable
{
    /// <summary>
    /// Records every message in Got, which Names and Body read under the same lock, then lets the
    /// base class route network messages to the three overrides below.
    /// </summary>
    public class RecordingView : NotiObject
    {
        public readonly List<Message> Got = new List<Message>();
        public string Cmd;
        public SFSObject Data;
        public SFSRoom[] Rooms;
        public SFSRoom Joined;

        void Awake() { RegisterMessage(this); }
        public void Leave() { RemoveMessage(this); }
        public string[] Names { get { lock (Got) return Got.Select(m => m.Name).ToArray(); } }
        public object Body(string name) { lock (Got) return Got.First(m => m.Name == name).Body; }

        public override void OnMessage(Message message)
        {
            lock (Got) Got.Add(message);
            // Without this base call, Cmd, Data, Rooms and Joined would never be set, and the test
            // checks all four.
            base.OnMessage(message);
        }
        protected override void OnResponse(string cmd, SFSObject data) { Cmd = cmd; Data = data; }
        protected override void OnFindRoom(SFSRoom[] rooms) { Rooms = rooms; }
        protected override void OnJoinRoom(SFSRoom room) { Joined = room; }
    }

    public class CountingCommand : ICommand
    {
        /// <summary>
        /// Static, so it collects bodies across instances; the constructor clears it before each
        /// test.
        /// </summary>
        public static readonly List<object> Bodies = new List<object>();
        public void Execute(Message message) { Bodies.Add(message.Body); }
    }

    readonly string root = Path.Combine(Path.GetTempPath(), "framework_" + Guid.NewGuid().ToString("N"));

    public FrameworkTests()
    {
        EngineLoop.Reset();
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(root, "persistent"));
        Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS_PATH", Path.Combine(root, "streaming"));
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", Path.Combine(root, "data"));
        // Null makes Application.isEditor false, since only "1" counts.
        Environment.SetEnvironmentVariable("UNITY_IS_EDITOR", null);
        Environment.SetEnvironmentVariable("GAME_RESOURCE_URL", null);
        AppConst.DebugMode = false;
        CountingCommand.Bodies.Clear();
    }

    public void Dispose()
    {
        EngineLoop.Reset();
        Environment.SetEnvironmentVariable("GAME_RESOURCE_URL", null);
        AppConst.DebugMode = false;
        // A file still held open makes the delete throw; the exception is swallowed so that
        // cleanup cannot fail the test.
        try { Directory.Delete(root, true); } catch (IOException) { }
    }

    static void Write(string path, string text)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
    }

    // A StreamingAssets or resource server folder: the files and their files.txt.
    void Folder(string name, params (string path, string text)[] files)
    {
        foreach (var f in files) Write(Path.Combine(root, name, f.path), f.text);
        // Each files.txt line is path|lowercase MD5 of the UTF-8 text|length in characters; for
        // "return 1" the length is 8.
        Write(Path.Combine(root, name, "files.txt"), string.Concat(files.Select(f => f.path + "|" +
            Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(f.text))).ToLower() + "|" + f.text.Length + "\n")));
    }

    // Downloads run on threads in real time, so frames are stepped until a deadline.
    static bool RunFor(Func<bool> done, double seconds)
    {
        // The deadline is in wall-clock time, not frames, and the final call to done decides the
        // result.
        DateTime end = DateTime.UtcNow.AddSeconds(seconds);
        while (!done() && DateTime.UtcNow < end)
        {
            EngineLoop.Frame();
            // The one-millisecond sleep gives download threads time to run between frames.
            System.Threading.Thread.Sleep(1);
        }
        return done();
    }

    [Fact]
    public void MessagesReachCommandsAndTheViewsThatRegistered()
    {
        FacadeManager facade = FacadeManager.Install;
        facade.RegisterCommand("TEST_COMMAND", typeof(CountingCommand));
        facade.SendMessageCommand("TEST_COMMAND", 1);
        facade.SendMessageCommand("TEST_COMMAND", 2);
        // Commands run inside SendMessageCommand, so both bodies are present without stepping a
        // frame.
        Assert.Equal(new object[] { 1, 2 }, CountingCommand.Bodies);
        facade.RemoveCommand("TEST_COMMAND");
        // After RemoveCommand, this third send reaches no command.
        facade.SendMessageCommand("TEST_COMMAND", 3);
        Assert.Equal(2, CountingCommand.Bodies.Count);

        facade.RegisterMultiCommand(typeof(CountingCommand), "TEST_A", "TEST_B");
        Assert.True(facade.HasCommand("TEST_A") && facade.HasCommand("TEST_B"));
        facade.RemoveMultiCommand("TEST_A", "TEST_B");
        Assert.False(facade.HasCommand("TEST_A") || facade.HasCommand("TEST_B"));

        RecordingView view = new GameObject("view").AddComponent<RecordingView>();
        // The view records NETWORK_CONNECT_START but not TEST_COMMAND. The response, find-room and
        // join-room calls arrive under the NETWORK_* names listed below, in the order they were
        // sent.
        facade.SendMessageCommand("NETWORK_CONNECT_START", "127.0.0.1");
        facade.SendMessageCommand("TEST_COMMAND", 4);
        SFSObject data = SFSObject.NewInstance();
        SFSRoom room = new SFSRoom(7, "Lobby");
        facade.SendResponseCommand("login", data);
        facade.SendFindRoomCommand("NETWORK_FIND_ROOM", new Room[] { room });
        facade.SendJoinRoomCommand("NETWORK_JOIN_ROOM", room);
        Assert.Equal(new[] { "NETWORK_CONNECT_START", "NETWORK_RESPONSE_DATA", "NETWORK_FIND_ROOM", "NETWORK_JOIN_ROOM" }, view.Names);
        Assert.Equal("login", view.Cmd);
        Assert.Same(data, view.Data);
        Assert.Same(room, Assert.Single(view.Rooms));
        Assert.Same(room, view.Joined);

        // After Leave the view is unregistered, so the count stays at four.
        view.Leave();
        facade.SendMessageCommand("NETWORK_CONNECT_START", "127.0.0.1");
        Assert.Equal(4, view.Names.Length);
    }

    [Fact]
    public void DestroyedViewThatStayedRegisteredGetsNoMessages()
    {
        RecordingView view = new GameObject("view").AddComponent<RecordingView>();
        UnityEngine.Object.Destroy(view.gameObject);
        // A frame is stepped so that the Destroy has taken effect before the send.
        EngineLoop.Frame();
        FacadeManager.Install.SendMessageCommand("NETWORK_CONNECT_START", "127.0.0.1");
        Assert.Empty(view.Names);
    }

    [Fact]
    public void ConfigParserReadsSectionsAndKeysOfTheConfigBundle()
    {
        // Test.ini has a ";" comment line, a blank line between sections and spaces around one
        // "="; 9000000000 does not fit an int, so it is read with GetLong.
        Write(Util.DataPath + "config.unity3d/Test.ini", "; server\n[SFS]\nSocketAddress = 127.0.0.1\nSocketPort=9933\nDebugMode=true\n\n[Big]\nId=9000000000\n");
        // Init reads ClientConfig.ini, so this file is written before Init runs.
        Write(Util.DataPath + "config.unity3d/ClientConfig.ini", "[FiveStars]\n下载路单=http://127.0.0.1:8080/\n");
        FacadeManager.Install.Init();

        ConfigParser config = ConfigParser.Create("Test.ini");
        Assert.Equal("127.0.0.1", config.GetSetting("SFS", "SocketAddress"));
        Assert.Equal(9933, config.GetInt("SFS", "SocketPort"));
        Assert.True(config.GetBool("SFS", "DebugMode"));
        Assert.Equal(9000000000L, config.GetLong("Big", "Id"));
        Assert.Equal(new[] { "SocketAddress", "SocketPort", "DebugMode" }, config.EnumSection("SFS"));
        Assert.Equal("http://127.0.0.1:8080/", FacadeManager.Install.GetClientConfig().GetSetting("FiveStars", "下载路单"));

        // A missing key gives null, 0 and false, and a missing section gives an empty list.
        Assert.Null(config.GetSetting("SFS", "ZoneName"));
        Assert.Equal(0, config.GetInt("SFS", "ZoneName"));
        Assert.False(config.GetBool("Missing", "DebugMode"));
        Assert.Empty(config.EnumSection("Missing"));
    }

    [Fact]
    public void ResourceManagerLoadsCachesAndUnloadsBundles()
    {
        const string bundle = "base_res.unity3d";
        // Bundles are folders under Util.DataPath, and the prefab text lists objects by path, so
        // Root/Label becomes a child named Label.
        Write(Util.DataPath + bundle + "/Box.prefab", "object Root\nobject Root/Label\n");
        Write(Util.DataPath + bundle + "/bg", "");
        Write(Util.DataPath + bundle + "/click", "");
        Write(Util.DataPath + "config.unity3d/Test.ini", "[A]\nb=1\n");
        Write(Util.DataPath + "lua.unity3d/main.lua", "return 1");
        // With DebugMode on, debug.lua is read from the Lua folder of the data path instead of
        // lua.unity3d.
        Write(Path.Combine(root, "data/Lua/debug/debug.lua"), "return 2");
        // Two scripts of one name in different folders do not stop the scan.
        Write(Path.Combine(root, "data/Lua/a/same.lua"), "return 3");
        Write(Path.Combine(root, "data/Lua/b/same.lua"), "return 3");
        FacadeManager.Install.Init();
        ResourceManager resource = ResourceManager.Install;
        GameObject parent = new GameObject("parent");
        GameObject prefab = null, child = null;
        Texture texture = null;
        AudioClip clip = null;
        byte[] config = null, lua = null, debugLua = null;

        resource.LoadPrefab(bundle, "Box", go => prefab = go);
        resource.LoadPrefabToChild(parent, bundle, "Box", go => child = go);
        resource.LoadTexture(bundle, "bg", t => texture = t);
        resource.LoadAudio(bundle, "click", a => clip = a);
        resource.LoadConfigFile("Test.ini", b => config = b);
        resource.LoadLuaFile("main.lua", b => lua = b);
        AppConst.DebugMode = true;
        resource.LoadLuaFile("debug.lua", b => debugLua = b);
        // The config and Lua bytes are checked before any frame runs, so those loads finish inside
        // the call; prefabs, textures and audio need frames.
        Assert.Equal("[A]\nb=1\n", Encoding.UTF8.GetString(config));
        Assert.Equal("return 1", Encoding.UTF8.GetString(lua));
        Assert.Equal("return 2", Encoding.UTF8.GetString(debugLua));
        Assert.True(EngineLoop.RunUntil(() => prefab != null && child != null && texture != null && clip != null, 10));
        Assert.NotNull(Util.Child(prefab, "Label"));
        Assert.Same(parent.transform, child.transform.parent);
        Assert.True(resource.IsDone(bundle));

        // Cached textures and audio come back at once, inside the call.
        Texture texture2 = null;
        AudioClip clip2 = null;
        resource.LoadTexture(bundle, "bg", t => texture2 = t);
        resource.LoadAudio(bundle, "click", a => clip2 = a);
        Assert.Same(texture, texture2);
        Assert.Same(clip, clip2);

        // The bundle is still loaded 15 frames later but is gone within 30 more frames.
        EngineLoop.Frames(15);
        Assert.True(resource.IsDone(bundle));
        EngineLoop.Frames(30);
        Assert.False(resource.IsDone(bundle));
    }

    [Fact]
    public void FirstRunExtractsThenDownloadsTheFilesThatDiffer()
    {
        // The streaming copy is extracted first. The server then differs in main.lua and adds
        // Box.prefab, while ClientConfig.ini matches.
        Folder("streaming", ("lua.unity3d/main.lua", "return 1"), ("config.unity3d/ClientConfig.ini", "[A]\n"));
        Folder("server", ("lua.unity3d/main.lua", "return 22"), ("config.unity3d/ClientConfig.ini", "[A]\n"), ("base_res.unity3d/Box.prefab", "object Root\n"));
        Environment.SetEnvironmentVariable("GAME_RESOURCE_URL", new Uri(Path.Combine(root, "server")).AbsoluteUri);
        FacadeManager.Install.Init();
        RecordingView view = new GameObject("view").AddComponent<RecordingView>();

        DownloadManager.Install.CheckExtractResource("Lobby", true);
        Assert.True(RunFor(() => view.Names.Contains("UPDATE_RESOURCE_ENDED"), 30));
        // Progress notices are left out because their number varies. There is one EXTRACT_RESOURCE
        // per streaming file and one DOWNLOAD_START/ENDED pair per file that differs.
        Assert.Equal(new[] { "EXTRACT_RESOURCE_START", "EXTRACT_RESOURCE", "EXTRACT_RESOURCE", "EXTRACT_RESOURCE_ENDED",
            "UPDATE_RESOURCE_START", "UPDATE_RESOURCE_COUNT", "DOWNLOAD_START", "DOWNLOAD_ENDED", "DOWNLOAD_START", "DOWNLOAD_ENDED",
            "UPDATE_RESOURCE_ENDED" }, view.Names.Where(n => n != "DOWNLOAD_PROGRESS"));
        // Two files to fetch, totalling 21 characters: "return 22" is 9 and "object Root\n" is 12.
        Assert.Equal("2|21", view.Body("UPDATE_RESOURCE_COUNT"));
        Assert.Equal("return 22", File.ReadAllText(Util.DataPath + "lua.unity3d/main.lua"));
        Assert.Equal("object Root\n", File.ReadAllText(Util.DataPath + "base_res.unity3d/Box.prefab"));
        // After a successful update, the local list equals the server's exactly.
        Assert.Equal(File.ReadAllText(Path.Combine(root, "server/files.txt")), File.ReadAllText(Util.DataPath + "files.txt"));
    }

    [Fact]
    public void FileMissingOnServerFailsTheUpdateKeepsTheOldFileAndIsRetried()
    {
        Folder("streaming", ("lua.unity3d/main.lua", "return 1"));
        Folder("server", ("lua.unity3d/main.lua", "return 2"));
        string missing = Path.Combine(root, "server/lua.unity3d/main.lua");
        // Moving main.lua away on the server makes its download fail while files.txt still lists
        // it.
        File.Move(missing, missing + ".away");
        Environment.SetEnvironmentVariable("GAME_RESOURCE_URL", new Uri(Path.Combine(root, "server")).AbsoluteUri);
        FacadeManager.Install.Init();
        RecordingView view = new GameObject("view").AddComponent<RecordingView>();

        DownloadManager.Install.CheckExtractResource("Lobby", true);
        Assert.True(RunFor(() => view.Names.Contains("UPDATE_RESOURCE_FAILURE"), 30));
        Assert.DoesNotContain("UPDATE_RESOURCE_ENDED", view.Names);
        Assert.Equal("return 1", File.ReadAllText(Util.DataPath + "lua.unity3d/main.lua"));

        File.Move(missing + ".away", missing);
        // No second call is made; stepping frames alone brings the retry, which now succeeds.
        Assert.True(RunFor(() => view.Names.Contains("UPDATE_RESOURCE_ENDED"), 30));
        Assert.Equal("return 2", File.ReadAllText(Util.DataPath + "lua.unity3d/main.lua"));
    }

    [Fact]
    public void DownloadsQueuedTogetherNameTheirOwnFileAndAFailureIsReported()
    {
        // Files of millions of characters are large enough to produce progress notices.
        Write(Path.Combine(root, "server/a.bin"), new string('a', 3000000));
        Write(Path.Combine(root, "server/b.bin"), new string('b', 5000000));
        Environment.SetEnvironmentVariable("GAME_RESOURCE_URL", new Uri(Path.Combine(root, "server")).AbsoluteUri);
        FacadeManager.Install.Init();
        EngineLoop.Frame();
        List<string> notices = new List<string>();
        foreach (string name in new[] { "a.bin", "b.bin", "missing.bin" })
        {
            // Each event is a DOWNLOAD_START carrying the file name on the server and then the
            // destination path.
            ThreadEvent ev = new ThreadEvent { Key = NotiConst.DOWNLOAD_START };
            ev.evParams.Add(name);
            ev.evParams.Add(Path.Combine(root, name));
            // Writes to notices here and reads in Seen share one lock.
            ThreadManager.Install.AddEvent(ev, data => { lock (notices) notices.Add(data.evName + "=" + data.evParam); });
        }
        string[] Seen(string name) { lock (notices) return notices.Where(n => n.StartsWith(name + "=")).Select(n => n.Substring(name.Length + 1)).ToArray(); }

        // missing.bin is not on the server, so two ends and one failure are expected.
        Assert.True(RunFor(() => Seen(NotiConst.DOWNLOAD_ENDED).Length == 2 && Seen(NotiConst.DOWNLOAD_FAILURE).Length == 1, 30));
        Assert.Equal(new[] { "a.bin", "b.bin" }, Seen(NotiConst.DOWNLOAD_ENDED).Select(Path.GetFileName).OrderBy(n => n));
        // The failure notice begins with the destination path followed by "|".
        Assert.StartsWith(Path.Combine(root, "missing.bin") + "|", Seen(NotiConst.DOWNLOAD_FAILURE)[0]);
        // Each progress notice, "file|speed|received|total", carries the total of the file it names.
        foreach (string[] p in Seen(NotiConst.DOWNLOAD_PROGRESS).Select(n => n.Split('|')))
            Assert.Equal(p[0].EndsWith("a.bin") ? "3000000" : "5000000", p[3]);
        // All 5000000 bytes of b.bin arrive, since its text is one byte per character.
        Assert.Equal(5000000, new FileInfo(Path.Combine(root, "b.bin")).Length);
    }

    [Fact]
    public void VolumesAndMutePersistAndTheSliderShowsAndWritesMusicVolume()
    {
        FacadeManager.Install.Init();
        AudioManager.Install.MusicVolume = 0.4f;
        AudioManager.Install.SoundVolume = 0.2f;
        AudioManager.Install.IsMute = true;
        // The reset stands for a restart of the player; PlayerPrefs has already written each value
        // to its file, so the second Init reads them back.
        EngineLoop.Reset();

        FacadeManager.Install.Init();
        AudioManager audio = AudioManager.Install;
        Assert.Equal(0.4f, audio.MusicVolume);
        Assert.Equal(0.2f, audio.SoundVolume);
        Assert.True(audio.IsMute);
        // UISlider is found alongside UIMusicVolume, shows the stored music volume, and writes
        // changes back to AudioManager.
        UISlider slider = new GameObject("volume").AddComponent<UIMusicVolume>().GetComponent<UISlider>();
        Assert.Equal(0.4f, slider.value);
        slider.value = 0.7f;
        Assert.Equal(0.7f, audio.MusicVolume);
    }

    [Fact]
    public void BackgroundMusicPlaysSilentlyWhileMuted()
    {
        Write(Util.DataPath + "base_res.unity3d/bgm", "");
        FacadeManager.Install.Init();
        AudioManager audio = AudioManager.Install;
        audio.MusicVolume = 0.5f;
        audio.IsMute = true;
        // The clip loads from the bundle over frames, so the test waits until it plays; the first
        // AudioSource is the one playing the music.
        audio.PlayBackground("base_res.unity3d", "bgm", true);
        AudioSource music = audio.GetComponents<AudioSource>()[0];
        Assert.True(EngineLoop.RunUntil(() => music.isPlaying, 10));
        Assert.Equal("bgm", music.clip.name);
        // While muted the source plays at volume 0, and unmuting restores 0.5 at once, with no
        // frame stepped.
        Assert.Equal(0f, music.volume);
        audio.IsMute = false;
        Assert.Equal(0.5f, music.volume);
    }
}
