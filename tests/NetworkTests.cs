/*
 * Exercises NetworkManager's connect, login, reconnect and kick handling against a GameServer
 * built from ServerIni. The constructor resets the engine and both static flags and copies
 * StreamingAssets into a fresh data folder. It then starts the server on port 0 and writes a
 * server config with the port it actually got. Only after that does it create the Probe and call
 * Init. Probe records every message as "Name:Body", along with responses and found rooms, and the
 * tests step the engine with Until until the expected record or flag appears. ClientId links this
 * client to the server's Push, Drop and Kick.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using Sfs2X.Util;
using SfsServer;
using SLua;
using UnityEngine;
using Xunit;

// The game-server session through NetworkManager, against the server stand-in on 127.0.0.1.
public class NetworkTests : IDisposable
{
    /// <summary>
    /// These are the values the tests compare against: MainCode 4096, ServerName Test, player 10001
    /// named Player with 1000 gold, a Lobby room with IsUseGold=1, and a Table room in group games
    /// with IsUseGold=0.
    /// </summary>
    const string ServerIni = "[Server]\nZone=TestZone\nMainCode=4096\nMainKey=k\n[SystemData]\nServerName=Test\n" +
        "[Player]\nID=10001\nNickName=Player\nGold=1000\n[Room Lobby]\nIsUseGold=1\n[Room Table]\nGroup=games\nIsGame=true\nIsUseGold=0\n";

    public class Probe : NotiObject
    {
        public readonly List<string> Seen = new List<string>();
        public readonly List<Response> Responses = new List<Response>();
        public SFSRoom[] Found;
        void Awake() { RegisterMessage(this); }
        public override void OnMessage(SLua.Message message)
        {
            // A body that is not a string becomes null, so such messages are recorded as just
            // "Name:", for example "NETWORK_JOIN_ROOM:".
            Seen.Add(message.Name + ":" + (message.Body as string));
            // The base handler is still called, so recording adds to NotiObject's own handling
            // instead of replacing it.
            base.OnMessage(message);
        }
        protected override void OnResponse(string cmd, SFSObject data) { Responses.Add(new Response(cmd, data)); }
        protected override void OnFindRoom(SFSRoom[] rooms) { Found = rooms; }
    }

    readonly string dir = Path.Combine(Path.GetTempPath(), "nettests_" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Constructed with port 0; the port the client is given is read from server.Port after Start.
    /// </summary>
    readonly GameServer server = new GameServer(ServerIni, 0);
    readonly Probe probe;
    readonly NetworkManager net;

    public NetworkTests()
    {
        EngineLoop.Reset();
        // Both flags are static and outlive a test, so a kick or a retry box from an earlier test
        // would otherwise carry over.
        AppConst.IsKickState = false;
        typeof(ConnectTryAgain).GetField("IsTryagain", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", dir);
        Environment.SetEnvironmentVariable("UNITY_IS_EDITOR", "0");
        // The copy comes before WriteServerConfig, so the written server config replaces the one
        // copied from StreamingAssets.
        Repo.Copy("Assets/StreamingAssets", Util.DataPath);
        server.Start();
        WriteServerConfig(server.Port);
        // The probe is created before Init, so it has registered in Awake before the first connect
        // messages are sent.
        probe = new GameObject("probe").AddComponent<Probe>();
        FacadeManager.Install.Init();
        net = FacadeManager.Install.Network;
    }

    public void Dispose()
    {
        EngineLoop.Reset();
        server.Stop();
        Directory.Delete(dir, true);
    }

    static void WriteServerConfig(int port, string zone = "TestZone")
    {
        // FirstJoinRoomName=Lobby names the room joined after connecting. The zone defaults to
        // TestZone, matching ServerIni, and any other zone makes the login fail.
        File.WriteAllText(Path.Combine(Util.DataPath, AppConst.ConfigBundleName, AppConst.ServerConfigName),
            "[SFS]\nSocketAddress=127.0.0.1\nSocketPort=" + port + "\nSocketPortHttps=0\nZoneName=" + zone + "\nDebugMode=true\nFirstJoinRoomName=Lobby\n");
    }

    /// <summary>
    /// RunUntil returns false when the limit of 5000 passes first, and every caller asserts on that
    /// result.
    /// </summary>
    static bool Until(Func<bool> done) { return EngineLoop.RunUntil(done, 5000); }

    /// <summary>
    /// MySelf.Id is the id the server knows this client by.
    /// </summary>
    int ClientId { get { return net.GetSmartFox().MySelf.Id; } }

    void Connect()
    {
        net.TryConnect();
        Assert.True(Until(() => net.IsReady));
    }

    // The game's login: the server answers with the player's data under SELF_DATA_CHANGE.
    void Login()
    {
        SFSObject data = SFSObject.NewInstance();
        data.PutUtfString(ParamKey.REQUEST_KEY, "账号登录");
        // Sent in the last joined room with only the request key set; SelfLogined turns true once
        // the answer has been handled.
        net.GetSmartFox().Send(new ExtensionRequest(RequestCode.GAME_CLIENT_LOGIN, data, net.GetLastJoinRoom()));
        Assert.True(Until(() => net.SelfLogined));
    }

    /// <summary>
    /// Every ConnectTryAgain in the scene; the tests expect at most one.
    /// </summary>
    ConnectTryAgain[] Boxes { get { return UnityEngine.Object.FindObjectsOfType<ConnectTryAgain>(); } }

    [Fact]
    public void SessionConnectsLogsInAndJoinsTheFirstRoom()
    {
        Connect();

        // Response data messages are filtered out. The three that remain come in this order, with
        // the address as the start body and the joined room in the end body.
        Assert.Equal(new[] { "NETWORK_CONNECT_START:127.0.0.1", "NETWORK_JOIN_ROOM:", "NETWORK_CONNECT_ENDED:房间名-Lobby" },
            probe.Seen.Where(s => !s.StartsWith("NETWORK_RESPONSE_DATA")));
        Assert.Equal(4096, net.GetMainCode());
        Assert.Equal("Test", net.GetSystemData().GetUtfString("ServerName"));
        Assert.Equal("Lobby", net.GetLastJoinRoom().Name);
        // IsUseGold is read from the joined Lobby room's variables, which ServerIni sets to 1.
        Assert.Equal(1, net.GetRoomVariableCurr("IsUseGold"));
        Assert.True(net.IsUseGold());
        Assert.Empty(EngineLoop.Exceptions);
    }

    [Fact]
    public void LoginAnswerUpdatesSelfDataAndSignedRequestsPass()
    {
        Connect();
        Login();

        Response login = probe.Responses.Single(r => r.cmd == RequestCode.GAME_CLIENT_LOGIN);
        Assert.True(login.data.GetBool(ParamKey.SUCCESS));
        Assert.Equal("账号登录", login.data.GetUtfString(ParamKey.REQUEST_KEY));
        Assert.Equal("Player", net.SelfName);
        Assert.Equal(10001L, net.GetSelfData().GetLong("ID"));
        // The MD5 from the login answer is kept in the self data, and the reconnect test expects
        // it to survive a new login.
        Assert.Equal(login.data.GetUtfString(ParamKey.USER_MD5), net.GetSelfData().GetUtfString(ParamKey.USER_MD5));
        // Gold comes back as an int variable and ID as a double, even though ID is a long in the
        // self data.
        Assert.Equal(1000, net.GetSmartFox().MySelf.GetVariable("Gold").GetIntValue());
        Assert.Equal(10001.0, net.GetSmartFox().MySelf.GetVariable("ID").GetDoubleValue());
        // The login answer makes NetworkManager ask for the VIP data with signed parameters; the
        // server checks their COMMAND_CODE against the MD5 of the data and MainCode.
        Assert.True(Until(() => probe.Responses.Any(r => r.cmd == RequestCode.GAME_SYSTEM_INFO)));
        Response vip = probe.Responses.Single(r => r.cmd == RequestCode.GAME_SYSTEM_INFO);
        Assert.Equal("VIP信息", vip.data.GetUtfString(ParamKey.REQUEST_KEY));
        Assert.True(vip.data.GetBool(ParamKey.SUCCESS));
    }

    [Fact]
    public void SelfDataChangeOfAnotherUserIsIgnoredOnceLoggedIn()
    {
        Connect();
        Login();

        // The first change is for 20002, another user: it leaves the name at Player with one
        // Notice recorded. The second is for 10001: it renames to Name10001 and brings the Notice
        // count to 2.
        foreach (long id in new[] { 20002L, 10001L })
        {
            SFSObject self = SFSObject.NewInstance();
            self.PutLong(ParamKey.USER_DB_ID, id);
            self.PutUtfString(ParamKey.USER_NICKNAME, "Name" + id);
            SFSObject data = SFSObject.NewInstance();
            data.PutSFSObject(ParamKey.SELF_DATA_CHANGE, self);
            server.Push(ClientId, "Notice", data);
            Assert.True(Until(() => probe.Responses.Count(r => r.cmd == "Notice") == (id == 10001L ? 2 : 1)));
            Assert.Equal(id == 10001L ? "Name10001" : "Player", net.SelfName);
        }
        Assert.Equal(10001L, net.GetSelfData().GetLong(ParamKey.USER_DB_ID));
        Assert.Equal("Name10001", net.GetSmartFox().MySelf.GetVariable(ParamKey.USER_NICKNAME).GetStringValue());
    }

    [Fact]
    public void DroppedClientReconnectsThroughTheBoxAndLogsInAgain()
    {
        Connect();
        Login();
        string md5 = net.GetSelfData().GetUtfString(ParamKey.USER_MD5);
        // Drop ends the connection from the server side, which the client reports with reason
        // UNKNOWN.
        server.Drop(ClientId);

        Assert.True(Until(() => Boxes.Length == 1));
        Assert.Contains("NETWORK_CONNECT_LOST:" + ClientDisconnectionReason.UNKNOWN, probe.Seen);
        // After 45 frames the box's label shows its reconnecting text, and the server still has no
        // client, so no retry has connected yet.
        EngineLoop.Frames(45);
        UILabel label = SLua.Util.Child(Boxes[0].gameObject, "Label Info").GetComponent<UILabel>();
        Assert.Contains("正在重新连接(", label.text);
        Assert.Empty(server.Clients);

        // A retry every 3 s: it connects, joins, and logs in again with the saved MD5.
        Assert.True(Until(() => probe.Seen.Count(s => s.StartsWith("NETWORK_CONNECT_ENDED")) == 2));
        // The second NETWORK_CONNECT_ENDED carries the re-login text instead of a room name.
        Assert.Equal("NETWORK_CONNECT_ENDED:重新登录成功!", probe.Seen.Last(s => s.StartsWith("NETWORK_CONNECT_ENDED")));
        Assert.True(probe.Responses.Last(r => r.cmd == RequestCode.GAME_CLIENT_LOGIN).data.GetBool(ParamKey.SUCCESS));
        Assert.Equal(md5, net.GetSelfData().GetUtfString(ParamKey.USER_MD5));
        // The box goes one frame after the session is back, leaving a single client on the server.
        EngineLoop.Frame();
        Assert.Empty(Boxes);
        Assert.Single(server.Clients);
    }

    [Fact]
    public void SecondLossWhileTheBoxIsOpenOpensNoSecondBox()
    {
        Connect();
        int first = ClientId;
        server.Drop(first);
        Assert.True(Until(() => Boxes.Length == 1));
        // Waits for a retry to connect as a new client, then drops that one too.
        Assert.True(Until(() => server.Clients.Any(id => id != first)));
        server.Drop(server.Clients.First(id => id != first));

        Assert.True(Until(() => probe.Seen.Count(s => s.StartsWith("NETWORK_CONNECT_LOST")) == 2));
        // Two losses, yet five frames later there is still only one box; it closes one frame after
        // the session is ready again.
        EngineLoop.Frames(5);
        Assert.Single(Boxes);
        Assert.True(Until(() => net.IsReady));
        EngineLoop.Frame();
        Assert.Empty(Boxes);
    }

    [Fact]
    public void KickSetsKickStateAndQuits()
    {
        Connect();
        server.Kick(ClientId);

        // A kick asks the engine to quit and sets IsKickState; no connection loss is reported and
        // no retry box opens.
        Assert.True(Until(() => EngineLoop.QuitRequested));
        Assert.True(AppConst.IsKickState);
        Assert.DoesNotContain(probe.Seen, s => s.StartsWith("NETWORK_CONNECT_LOST"));
        EngineLoop.Frames(5);
        Assert.Empty(Boxes);
    }

    [Fact]
    public void FailuresBeforeTheSessionShowTheBox()
    {
        // Nothing listens on the port: the connection error is reported.
        server.Stop();
        net.TryConnect();
        Assert.True(Until(() => probe.Seen.Contains("NETWORK_CONNECT_LOST:ConnectionError")));
        Assert.True(Until(() => Boxes.Length == 1));

        // A zone the server does not have: the login error is reported.
        EngineLoop.Reset();
        typeof(ConnectTryAgain).GetField("IsTryagain", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        GameServer other = new GameServer(ServerIni, 0);
        other.Start();
        // The try/finally stops the second server even when an assertion fails.
        try
        {
            WriteServerConfig(other.Port, "NoSuchZone");
            // After the reset a new probe is made before Init, in the same order as the
            // constructor.
            Probe probe2 = new GameObject("probe").AddComponent<Probe>();
            FacadeManager.Install.Init();
            FacadeManager.Install.Network.TryConnect();
            Assert.True(Until(() => probe2.Seen.Contains("NETWORK_CONNECT_LOST:LoginError")));
            Assert.True(Until(() => Boxes.Length == 1));
        }
        finally { other.Stop(); }
    }

    [Fact]
    public void ScriptSearchesRoomsByAVariableAndTheViewsGetThem()
    {
        Connect();
        // Lobby has IsUseGold=1 and Table has 0, so searching for IsUseGold equal to 0 finds only
        // Table.
        LuaState.main.doString(@"local search = SFSFindRoomsRequest(SFSMatchExpression('IsUseGold', SFSNumberMatch.EQUALS, 0))
            SLua.NetworkManager.Install:GetSmartFox():Send(search)");
        Assert.True(Until(() => probe.Found != null));
        Assert.Equal(new[] { "Table" }, probe.Found.Select(r => r.Name));
    }
}
