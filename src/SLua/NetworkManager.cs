/*
 * Owns the SmartFoxServer client and drives its connection through a chain of events. TryConnect
 * connects using the config file, OnConnection logs in under a random GUID, and OnLogin asks for
 * the application version. The reply stores MainCode and SystemInfo, then joins the first
 * configured room. If SelfData already holds a user id, the join schedules TryLoginAgain, and only
 * a successful re-login finishes the connection. Every extension response is forwarded to
 * FacadeManager, self-data changes are merged into SelfData, and outgoing requests are wrapped by
 * NewParameters with a checksum.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;

using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;
using Sfs2X.Requests;
using Sfs2X.Util;
using Sfs2X.Logging;

namespace SLua
{
    public class NetworkManager : MonoBehaviour
    {
        /// <summary>
        /// Set true only by FinishedConnect and reset by TryConnectAgain, and GetLastJoinRoom
        /// returns null until it is true.
        /// </summary>
        public bool IsReady = false;
        /// <summary>
        /// Stops TryConnect from running twice and stays true from the start of a connect until
        /// FinishedConnect, which lets OnJoinRoom tell a join made while connecting from a later
        /// one.
        /// </summary>
        public bool IsConnecting = false;

        public static NetworkManager Install
        {
            get { return FacadeManager.Install.Network; }
        }

        public bool SelfLogined
        {
            // A player counts as logged in once USER_DB_ID has been merged into SelfData. SelfData
            // is not reset when a new connection starts, so this stays true across reconnects and
            // triggers TryLoginAgain.
            get { return SelfData.ContainsKey(ParamKey.USER_DB_ID); }
        }

        public string SelfName
        {
            get { return SelfData.GetUtfString(ParamKey.USER_NICKNAME); }
        }

        private SmartFox smartFox;
        private ConfigParser ConnectConfig;
        /// <summary>
        /// Stays zero until the APPLICATION_VERSION response sets it, after which it is OR-ed into
        /// every request checksum.
        /// </summary>
        private int MainCode = 0;
        private SFSObject SystemInfo = SFSObject.NewInstance();

        /// <summary>
        /// Holds the player data merged by UpdateSelfData, and it outlives reconnection because
        /// TryConnect replaces the client but keeps this object.
        /// </summary>
        private SFSObject SelfData = SFSObject.NewInstance();

        private string MainKey = "key";

        public SmartFox GetSmartFox()
        {
            return this.smartFox;
        }

        public Sfs2X.Entities.SFSRoom GetLastJoinRoom()
        {
            if (IsReady)
            {
                // Returns null while the manager is not ready, even if a room has already been
                // joined, for example during the re-login step.
                return (Sfs2X.Entities.SFSRoom)smartFox.LastJoinedRoom;
            }
            return null;
        }

        public bool IsUseGold()
        {
            SFSRoom _room = GetLastJoinRoom();
            if (_room == null)
            {
                return false;
            }
            if (!_room.ContainsVariable("IsUseGold"))
            {
                return false;
            }
            // A room counts as using gold only when its IsUseGold variable is an integer above
            // zero, so a missing room or a missing variable gives false.
            return _room.GetVariable("IsUseGold").GetIntValue() > 0;
        }

        public object GetRoomVariableCurr(string _key)
        {
            // Yields null when there is no ready room or the variable is absent.
            return GetRoomVariable(GetLastJoinRoom(), _key);
        }

        public object GetRoomVariable(SFSRoom _room, string _key)
        {
            if (_room == null)
            {
                return null;
            }
            if (!_room.ContainsVariable(_key))
            {
                return null;
            }
            return _room.GetVariable(_key).Value;
        }

        public int GetMainCode()
        {
            return MainCode;
        }

        public SFSObject GetSystemData()
        {
            return SystemInfo;
        }

        public SFSObject GetSelfData()
        {
            return SelfData;
        }

        private void Awake()
        {
        }

        // Use this for initialization
        void Start()
        {

        }

        private void TryConnectTest()
        {
            ConnectTryAgain.CreateBox();
        }

        // Update is called once per frame
        void Update()
        {
            // ThreadSafeMode queues events, so handlers run only when this pumps the queue on the
            // main thread each frame.
            if (smartFox != null)
            {
                smartFox.ProcessEvents();
            }
        }

        #region 卸载
        private void OnDestroy()
        {
            Debug.Log("~NetworkManager was destroy");
            if (smartFox != null)
            {
                // Listeners are removed first so that the disconnect below cannot reach
                // OnConnectionLost and open the retry box while the object is being destroyed.
                smartFox.RemoveAllEventListeners();
                if (smartFox.IsConnected)
                {
                    smartFox.Disconnect();
                    // Outside the Windows editor the socket is also killed and the client is told
                    // of the disconnection directly.
                    if (Application.platform != RuntimePlatform.WindowsEditor)
                    {
                        smartFox.GetSocketEngine().KillConnection();
                        smartFox.HandleClientDisconnection("kill");
                    }
                }
            }
        }
        #endregion

        #region 连接
        //初始化连接
        public void TryConnect()
        {
            // A call made while a connect is still in progress is ignored, and TryConnectAgain
            // clears the flag to force a fresh attempt.
            if (IsConnecting)
            {
                return;
            }
            IsConnecting = true;
            if (smartFox != null)
            {
                // Any earlier client that is still connecting or connected is disconnected before
                // a new instance replaces it.
                if (smartFox.IsConnecting || smartFox.IsConnected)
                {
                    smartFox.Disconnect();
                }
            }
            // The config is parsed once and then reused by later attempts and by the login and
            // room-join steps.
            if (ConnectConfig == null)
            {
                ConnectConfig = ConfigParser.Create(AppConst.ServerConfigName);
            }
            smartFox = new Sfs2X.SmartFox();
            smartFox.ThreadSafeMode = true;
            smartFox.AddEventListener(SFSEvent.CONNECTION, OnConnection);
            smartFox.AddEventListener(SFSEvent.CONNECTION_LOST, OnConnectionLost);
            smartFox.AddEventListener(SFSEvent.LOGIN, OnLogin);
            smartFox.AddEventListener(SFSEvent.LOGIN_ERROR, OnLoginError);
            smartFox.AddEventListener(SFSEvent.PING_PONG, OnPingPong);
            smartFox.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
            smartFox.AddEventListener(SFSEvent.ROOM_FIND_RESULT, OnRoomFindResult);
            smartFox.AddEventListener(SFSEvent.ROOM_JOIN, OnJoinRoom);
            smartFox.AddLogListener(LogLevel.DEBUG, OnDebugMessage);
            smartFox.AddLogListener(LogLevel.INFO, OnInfoMessage);
            smartFox.AddLogListener(LogLevel.WARN, OnWarnMessage);
            smartFox.AddLogListener(LogLevel.ERROR, OnErrorMessage);

            //线上服务器
            string _address = ConnectConfig.GetSetting("SFS", "SocketAddress");

            // A host name is resolved synchronously, and the first address in the result becomes
            // the host.
            if (!RalvitorRegex.IsIPv4(_address))
            {
                IPAddress[] ips = Dns.GetHostAddresses(_address);
                _address = ips[0].ToString();
            }

            ConfigData cfg = new ConfigData();
            cfg.Host = _address;
            cfg.Port = ConnectConfig.GetInt("SFS", "SocketPort");
            cfg.HttpsPort = ConnectConfig.GetInt("SFS", "SocketPortHttps");
            cfg.Zone = ConnectConfig.GetSetting("SFS", "ZoneName");
            cfg.Debug = ConnectConfig.GetBool("SFS", "DebugMode");
            // Connect returns before the outcome is known, and the result arrives later as a
            // CONNECTION event.
            smartFox.Connect(cfg);
            Debug.Log(Time.time + "-正在连接:" + _address);
            FacadeManager.Install.SendMessageCommand("NETWORK_CONNECT_START", _address);
        }

        public void TryConnectAgain()
        {
            IsReady = false;
            IsConnecting = false;
            TryConnect();
        }

        /// <summary>
        /// 完成连接
        /// </summary>
        private void OnConnection(BaseEvent evt)
        {
            bool success = (bool)evt.Params[ParamKey.SUCCESS];

            // Only success is handled here. The client then logs into the configured zone under a
            // new GUID user name, so each connection starts as a different user until
            // GAME_CLIENT_LOGIN attaches the account.
            if (success)
            {
                Debug.Log("Connection established successfully");
                Debug.Log("SFS2X API version: " + smartFox.Version);
                Debug.Log("Connection mode is: " + smartFox.ConnectionMode);
                //------------------------------------------------

                smartFox.Send(new LoginRequest(Guid.NewGuid().ToString(), "ZONE_PASSWORD_PLACEHOLDER", ConnectConfig.GetSetting("SFS", "ZoneName")));
            }
        }

        //掉线重连
        private void OnConnectionLost(BaseEvent evt)
        {
            string reason = (string)evt.Params[ParamKey.REASON];
            // A kick ends the application instead of reconnecting, while any other reason notifies
            // the facade and shows the retry box.
            if (reason == ClientDisconnectionReason.KICK)
            {
                Debug.Log(Time.time + "-客户端断开连接,强制退出:" + reason);
                AppConst.IsKickState = true;
                Application.Quit();
            }
            else
            {
                Debug.Log(Time.time + "-客户端断开连接,正在重连:" + reason);
                FacadeManager.Install.SendMessageCommand("NETWORK_CONNECT_LOST", reason);

                ConnectTryAgain.CreateBox();
            }
        }

        private void OnLogin(BaseEvent evt)
        {
            User user = (User)evt.Params["user"];
            Debug.Log("Login successful! Username is: " + user.Name);
            // Lag monitoring makes the client raise PING_PONG events, which OnPingPong logs.
            smartFox.EnableLagMonitor(true);
            ISFSObject data = SFSObject.NewInstance();
            data.PutUtfString(ParamKey.DEVICE_PLATFORM, Application.platform.ToString());
            // This request is sent as plain data rather than through NewParameters. Its response
            // supplies MainCode and continues the sequence in OnExtensionResponse.
            smartFox.Send(new ExtensionRequest(RequestCode.APPLICATION_VERSION, data));
        }

        private void OnLoginError(BaseEvent evt)
        {
            Debug.Log("Login failed: " + (string)evt.Params["errorMessage"]);
            FacadeManager.Install.SendMessageCommand("NETWORK_CONNECT_LOST", "LoginError");
            ConnectTryAgain.CreateBox();
        }

        private void OnPingPong(BaseEvent evt)
        {
            Debug.Log("Measured lag is: " + (int)evt.Params["lagValue"] + "ms");
        }

        //查找房间结果
        private void OnRoomFindResult(BaseEvent evt)
        {
            var rooms = evt.Params["rooms"] as List<Room>;
            FacadeManager.Install.SendFindRoomCommand("NETWORK_FIND_ROOM", rooms.ToArray());
        }

        //加入房间
        private void OnJoinRoom(BaseEvent evt)
        {
            var room = evt.Params["room"] as SFSRoom;
            Debug.Log("Joined to room: " + room);
            // Join events arrive for every room joined, so IsConnecting limits the finishing steps
            // to the connect sequence.
            if (room != null)
            {
                FacadeManager.Install.SendJoinRoomCommand("NETWORK_JOIN_ROOM", room);
                if (SelfLogined)
                {
                    // A player who was logged in before the reconnect is not finished yet.
                    // TryLoginAgain runs 0.15 seconds later through Unity's Invoke, which finds
                    // the method by its name string.
                    if (IsConnecting)
                    {
                        Invoke("TryLoginAgain", 0.15f);
                    }
                }
                else
                {
                    Debug.Log("--------->没有登录，完成连接!!");
                    if (IsConnecting)
                    {
                        FinishedConnect("房间名-" + room.Name);
                    }
                }
            }
        }

        // 重连后状态一致
        private void TryLoginAgain()
        {
            // Resends the id and MD5 value kept in SelfData from the earlier login, to the room
            // joined just before.
            Debug.Log("--------->如果已登录，则继续自动登录!!" + smartFox.LastJoinedRoom.Name);
            SFSObject _data = SFSObject.NewInstance();
            _data.PutUtfString(ParamKey.REQUEST_KEY, "MD5登录");
            _data.PutLong(ParamKey.USER_DB_ID, SelfData.GetLong(ParamKey.USER_DB_ID));
            _data.PutUtfString(ParamKey.USER_MD5, SelfData.GetUtfString(ParamKey.USER_MD5));
            string mobile = "(mobile)";
            // The device name is tagged as wifi only on a local-area connection, and any other
            // reachability, including none, is tagged as mobile.
            if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                mobile = "(wifi)";
            }
            _data.PutUtfString(ParamKey.DEVICE_PLATFORM, Util.PlatformName());
            _data.PutUtfString(ParamKey.DEVICE_NAME, UnityEngine.SystemInfo.deviceName + mobile);
            _data.PutUtfString(ParamKey.DEVICE_IDENTIFIER, UnityEngine.SystemInfo.deviceUniqueIdentifier);
            // The reply comes back through OnExtensionResponse, which finishes the connection when
            // the request key matches and success is true.
            smartFox.Send(new ExtensionRequest(RequestCode.GAME_CLIENT_LOGIN, NewParameters(_data), smartFox.LastJoinedRoom));
        }

        /// <summary>
        /// 完成连接过程
        /// </summary>
        private void FinishedConnect(string _reason)
        {
            // IsReady is set before the facade is notified, so NETWORK_CONNECT_ENDED handlers
            // already see a ready manager while IsConnecting is still true.
            IsReady = true;
            FacadeManager.Install.SendMessageCommand("NETWORK_CONNECT_ENDED", _reason);
            IsConnecting = false;
            // Stops any pending delayed call of TryConnectAgain that was scheduled on this
            // component with Invoke.
            CancelInvoke("TryConnectAgain");
        }
        #endregion

        #region SFS事件
        void OnExtensionResponse(BaseEvent evt)
        {
            string cmd = (string)evt.Params[ParamKey.COMMAND];
            SFSObject _obj = (SFSObject)evt.Params[ParamKey.PARAMS];

            if (cmd == RequestCode.APPLICATION_VERSION)
            {
                // Stores the server system data and MainCode, so from here on the NewParameters
                // checksums include MainCode. It then joins the configured first room, which
                // continues in OnJoinRoom.
                SystemInfo = (SFSObject)_obj.GetSFSObject("SystemData");
                MainCode = _obj.GetInt("MainCode");
                ByteArray _key = _obj.GetByteArray("MainKey");
                MainKey = System.Text.Encoding.Default.GetString(_key.Bytes);
                Debug.Log(" 检证码:" + MainCode + " sfs version:" + smartFox.Version);

                //绕过登录
                smartFox.Send(new JoinRoomRequest(ConnectConfig.GetSetting("SFS", "FirstJoinRoomName"), "ROOM_PASSWORD_PLACEHOLDER"));
            }
            else
            {
                if (cmd == RequestCode.GAME_CLIENT_LOGIN)
                {
                    // Every GAME_CLIENT_LOGIN reply, whatever its request key or success flag,
                    // triggers a GAME_SYSTEM_INFO request in the last joined room.
                    SFSObject _data = SFSObject.NewInstance();
                    _data.PutUtfString(ParamKey.REQUEST_KEY, "VIP信息");
                    smartFox.Send(new ExtensionRequest(RequestCode.GAME_SYSTEM_INFO, NewParameters(_data), smartFox.LastJoinedRoom));
                }
                if (cmd == RequestCode.GAME_CLIENT_LOGIN)
                {
                    // Only a reply to the re-login from TryLoginAgain, marked by the same request
                    // key literal, can finish the connection here, and a failed re-login is only
                    // logged.
                    if (_obj.GetUtfString(ParamKey.REQUEST_KEY) == "MD5登录")
                    {
                        if (_obj.GetBool(ParamKey.SUCCESS))
                        {
                            FinishedConnect("重新登录成功!");
                            Debug.Log("重新登录成功!" + _obj.ToJson());
                        }
                        else
                        {
                            Debug.Log("重新登录失败!" + _obj.ToJson());
                        }
                    }
                }
                // Self-data changes can ride on any command. On a login reply the top-level
                // USER_MD5 is copied in, so that SelfData keeps the value TryLoginAgain sends
                // later.
                if (_obj.ContainsKey(ParamKey.SELF_DATA_CHANGE))
                {
                    ISFSObject _self = _obj.GetSFSObject(ParamKey.SELF_DATA_CHANGE);
                    if (cmd == RequestCode.GAME_CLIENT_LOGIN)
                    {
                        _self.PutUtfString(ParamKey.USER_MD5, _obj.GetUtfString(ParamKey.USER_MD5));
                    }
                    // Once logged in, a change is merged only when it carries the same USER_DB_ID,
                    // so data for another id is ignored. Before login any change is accepted,
                    // which is how the first login sets the id.
                    if (this.SelfLogined)
                    {
                        if (_self.ContainsKey(ParamKey.USER_DB_ID) && SelfData.GetLong(ParamKey.USER_DB_ID) == _self.GetLong(ParamKey.USER_DB_ID))
                        {
                            UpdateSelfData(_self);
                        }
                    }
                    else
                    {
                        //登录过程
                        UpdateSelfData(_self);
                    }
                }

            }
            // Every non-null response is forwarded to the facade, including the ones already
            // handled above.
            if (_obj != null)
            {
                FacadeManager.Install.SendResponseCommand(cmd, _obj);
            }
        }

        private void UpdateSelfData(ISFSObject _data)
        {
            // Each key is copied into SelfData with its type wrapper, replacing any earlier value,
            // and then mirrored as a variable on the local user.
            foreach (string _key in _data.GetKeys())
            {
                SFSDataWrapper _wrapper = _data.GetData(_key);
                SelfData.Put(_key, _wrapper);
                // Null values are kept in SelfData but are not mirrored as user variables.
                if (_wrapper.Data != null)
                {
                    switch ((SFSDataType)_wrapper.Type)
                    {
                        case SFSDataType.BOOL:
                            smartFox.MySelf.SetVariable(new SFSUserVariable(_key, _data.GetBool(_key)));
                            break;
                        case SFSDataType.BYTE:
                            smartFox.MySelf.SetVariable(new SFSUserVariable(_key, _data.GetByte(_key)));
                            break;
                        case SFSDataType.SHORT:
                            smartFox.MySelf.SetVariable(new SFSUserVariable(_key, _data.GetShort(_key)));
                            break;
                        case SFSDataType.INT:
                            smartFox.MySelf.SetVariable(new SFSUserVariable(_key, _data.GetInt(_key)));
                            break;
                        case SFSDataType.LONG:
                            // A long is converted to double before it becomes a user variable, so
                            // integers above 2^53 lose precision.
                            smartFox.MySelf.SetVariable(new SFSUserVariable(_key, (double)_data.GetLong(_key)));
                            break;
                        case SFSDataType.DOUBLE:
                            smartFox.MySelf.SetVariable(new SFSUserVariable(_key, _data.GetDouble(_key)));
                            break;
                        case SFSDataType.UTF_STRING:
                            smartFox.MySelf.SetVariable(new SFSUserVariable(_key, _data.GetUtfString(_key)));
                            break;
                        case SFSDataType.SFS_OBJECT:
                            smartFox.MySelf.SetVariable(new SFSUserVariable(_key, _data.GetSFSObject(_key)));
                            break;
                        case SFSDataType.SFS_ARRAY:
                            smartFox.MySelf.SetVariable(new SFSUserVariable(_key, _data.GetSFSArray(_key)));
                            break;
                        // Any other data type is kept in SelfData only.
                        default:
                            break;
                    }
                }
            }
            Debug.Log(Time.time + "-更新自己的属性:" + _data.ToJson());
        }
    #endregion

    #region 日志
        public void OnDebugMessage(BaseEvent evt)
        {
            string message = (string)evt.Params["message"];
            ShowLogMessage("DEBUG", message);
        }

        public void OnInfoMessage(BaseEvent evt)
        {
            string message = (string)evt.Params["message"];
            ShowLogMessage("INFO", message);
        }

        public void OnWarnMessage(BaseEvent evt)
        {
            string message = (string)evt.Params["message"];
            ShowLogMessage("WARN", message);
        }

        public void OnErrorMessage(BaseEvent evt)
        {
            string message = (string)evt.Params["message"];
            ShowLogMessage("ERROR", message);
        }

        private void ShowLogMessage(string level, string message)
        {
            message = "[SFS > " + level + "] " + message;

            // A line containing the connection-error marker, at any log level, is treated as a
            // lost connection and shows the retry box, and it is still logged afterwards.
            if (message.Contains("] Connection error:"))
            {
                FacadeManager.Install.SendMessageCommand("NETWORK_CONNECT_LOST", "ConnectionError");
                ConnectTryAgain.CreateBox();
            }
            Debug.Log(message);
        }
    #endregion

    #region 网络常用方法
        private SFSObject NewParameters(SFSObject parameters)
        {
            // A null or empty payload is replaced by one holding only the current local time, so
            // the checksum always covers some data.
            if (parameters == null || parameters.Size() <= 0)
            {
                parameters = SFSObject.NewInstance();
                parameters.PutUtfString("Date", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            // The envelope carries the sender marker 0, the payload serialized to binary, and a
            // checksum computed over that same binary.
            SFSObject _req = SFSObject.NewInstance();
            _req.PutInt(ParamKey.COMMAND_FROM, 0);
            _req.PutByteArray(ParamKey.COMMAND_DATA, parameters.ToBinary());
            // The 16 digest bytes are summed: even positions add the byte itself, and odd
            // positions add (b % 8) * (b % 5). For example, bytes 10 and 13 give 10 + 5*3 = 25.
            // The sum can reach at most 8*255 + 8*28 = 2264.
            byte[] md5 = EncryptMD5(parameters.ToBinary().Bytes);
            int sum = 0;
            for (int i = 0; i < md5.Length; i++)
            {
                if (i % 2 == 0)
                {
                    sum += md5[i];
                }
                else
                {
                    sum += (md5[i] % 8) * (md5[i] % 5);
                }
            }
            // The sum is combined with MainCode by a bitwise OR, not by addition. For example, a
            // sum of 100 with MainCode 4 stays 100, because that bit is already set, while
            // MainCode 0 leaves any sum unchanged.
            _req.PutInt(ParamKey.COMMAND_CODE, sum | NetworkManager.Install.GetMainCode());
            return _req;
        }

        /// <summary>
        /// MD5信息摘要算法
        /// </summary>
        /// <param name="_data"></param>
        /// <returns></returns>
        private byte[] EncryptMD5(byte[] _data)
        {
            // A new hasher is created on each call and cleared after use, and the result is the
            // 16-byte MD5 digest.
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] result = md5.ComputeHash(_data);
            md5.Clear();
            return result;
        }
        #endregion
    }
}
