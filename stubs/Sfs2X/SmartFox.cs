// Stand-in for Sfs2X.SmartFox (SmartFoxServer 2X client API): a TCP client sending length-prefixed binary SFSObjects, raising events on ProcessEvents.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Logging;
using Sfs2X.Requests;
using Sfs2X.Util;

namespace Sfs2X.Logging
{
	public enum LogLevel { DEBUG, INFO, WARN, ERROR }
}

namespace Sfs2X.Util
{
	/// <summary>
	/// Holds only these settings, while the SmartFox API's ConfigData also carries UDP, HTTP and
	/// BlueBox options, among others.
	/// </summary>
	public class ConfigData
	{
		public string Host = "127.0.0.1";
		public int Port = 9933;
		public int HttpsPort = 8443;
		public string Zone;
		public bool Debug;
	}

	public static class ClientDisconnectionReason
	{
		public const string IDLE = "idle";
		public const string KICK = "kick";
		public const string BAN = "ban";
		public const string MANUAL = "manual";
		public const string UNKNOWN = "unknown";
	}
}

namespace Sfs2X.Core
{
	public delegate void EventListenerDelegate(BaseEvent evt);

	public class BaseEvent
	{
		public BaseEvent(string type, Dictionary<string, object> args) { Type = type; Params = args ?? new Dictionary<string, object>(); }
		public string Type { get; private set; }
		public Dictionary<string, object> Params { get; private set; }
	}

	public class SFSEvent : BaseEvent
	{
		public const string CONNECTION = "connection";
		public const string CONNECTION_LOST = "connectionLost";
		public const string LOGIN = "login";
		public const string LOGIN_ERROR = "loginError";
		public const string ROOM_JOIN = "roomJoin";
		public const string ROOM_JOIN_ERROR = "roomJoinError";
		public const string EXTENSION_RESPONSE = "extensionResponse";
		public const string ROOM_FIND_RESULT = "roomFindResult";
		public const string PING_PONG = "pingPong";
		public SFSEvent(string type, Dictionary<string, object> args) : base(type, args) { }
	}

	// One connection: a background thread connects, then reads frames until the socket closes.
	// Frame: 4-byte big-endian length, then the SFSObject {"c": command, "p": params} in binary form.
	public class SocketEngine
	{
		/// <summary>
		/// This framing is the stub's own, while the SmartFoxServer protocol opens each packet with
		/// a flags byte (binary, compressed, encrypted, large) and a 2- or 4-byte length, and names
		/// each message by numeric controller and action ids rather than by a command string.
		/// </summary>
		public const int MaxFrame = 1 << 24;
		readonly SmartFox sfs;
		readonly TcpClient tcp = new TcpClient { NoDelay = true };
		readonly object sendLock = new object();
		NetworkStream stream;
		volatile bool connected, connecting, closed;
		internal volatile string Reason;

		internal SocketEngine(SmartFox owner) { sfs = owner; }
		public bool Connected { get { return connected; } }
		public bool Connecting { get { return connecting; } }

		internal void Connect(string host, int port)
		{
			connecting = true;
			new Thread(() => Run(host, port)) { IsBackground = true, Name = "Sfs2X " + host + ":" + port }.Start();
		}

		void Run(string host, int port)
		{
			try
			{
				tcp.Connect(host, port);
				stream = tcp.GetStream();
			}
			catch (Exception e)
			{
				connecting = false;
				if (!closed) sfs.OnConnect(false, e.Message);
				return;
			}
			lock (this)
			{
				connecting = false;
				if (closed) { tcp.Close(); return; }
				connected = true;
			}
			sfs.OnConnect(true, null);
			try
			{
				ISFSObject msg;
				while ((msg = ReadFrame(stream)) != null) sfs.OnMessage(msg.GetUtfString("c"), msg.GetSFSObject("p"));
			}
			catch (Exception e)
			{
				if (!closed) sfs.Log(LogLevel.WARN, "Socket read failed: " + e.Message);
			}
			Close(Reason ?? ClientDisconnectionReason.UNKNOWN);
		}

		internal void Send(string command, ISFSObject p)
		{
			if (!connected) { sfs.Log(LogLevel.WARN, "Not connected: " + command + " not sent"); return; }
			ISFSObject msg = SFSObject.NewInstance();
			msg.PutUtfString("c", command);
			msg.PutSFSObject("p", p);
			try { lock (sendLock) WriteFrame(stream, msg); }
			catch (Exception e) { sfs.Log(LogLevel.WARN, "Socket write failed: " + e.Message); Close(ClientDisconnectionReason.UNKNOWN); }
		}

		// Ends the connection once; the first reason given is the one reported.
		internal void Close(string reason)
		{
			bool was;
			lock (this)
			{
				if (closed) return;
				closed = true;
				was = connected;
				connected = connecting = false;
			}
			tcp.Close();
			if (was) sfs.OnLost(reason);
		}

		public void KillConnection() { tcp.Close(); }

		public static void WriteFrame(Stream s, ISFSObject msg)
		{
			ByteArray b = new ByteArray();
			byte[] body = msg.ToBinary().Bytes;
			b.WriteInt(body.Length);
			b.WriteBytes(body);
			s.Write(b.Bytes, 0, b.Length);
		}

		// Null at the end of the stream.
		public static ISFSObject ReadFrame(Stream s)
		{
			byte[] head = new byte[4];
			if (!ReadFull(s, head)) return null;
			int n = new ByteArray(head).ReadInt();
			if (n < 0 || n > MaxFrame) throw new IOException("Bad frame length " + n);
			byte[] body = new byte[n];
			if (!ReadFull(s, body)) return null;
			return SFSObject.NewFromBinaryData(new ByteArray(body));
		}

		static bool ReadFull(Stream s, byte[] b)
		{
			for (int got = 0, r; got < b.Length; got += r)
				if ((r = s.Read(b, got, b.Length - got)) <= 0) return false;
			return true;
		}
	}
}

namespace Sfs2X
{
	public class SmartFox
	{
		readonly Queue<Action> queue = new Queue<Action>();
		readonly Dictionary<string, EventListenerDelegate> listeners = new Dictionary<string, EventListenerDelegate>();
		readonly Dictionary<LogLevel, EventListenerDelegate> logListeners = new Dictionary<LogLevel, EventListenerDelegate>();
		readonly Queue<int> lags = new Queue<int>();
		SocketEngine engine;
		ConfigData config;
		Timer lagTimer;
		int lagQueueSize = 10;

		public bool ThreadSafeMode { get; set; } = true;
		public string Version { get { return "1.0.0-standin"; } }
		/// <summary>
		/// Always "socket" in this stub because only TCP is used, while the SmartFox API reports
		/// other modes, such as HTTP when it tunnels through BlueBox.
		/// </summary>
		public string ConnectionMode { get { return "socket"; } }
		public bool IsConnected { get { return engine != null && engine.Connected; } }
		public bool IsConnecting { get { return engine != null && engine.Connecting; } }
		public ConfigData Config { get { return config; } }
		public Room LastJoinedRoom { get; set; }
		public User MySelf { get; set; }

		public SocketEngine GetSocketEngine() { return engine; }

		public void AddEventListener(string type, EventListenerDelegate listener)
		{
			lock (listeners) { EventListenerDelegate d; listeners.TryGetValue(type, out d); listeners[type] = d + listener; }
		}

		public void AddLogListener(LogLevel level, EventListenerDelegate listener)
		{
			lock (listeners) { EventListenerDelegate d; logListeners.TryGetValue(level, out d); logListeners[level] = d + listener; }
		}

		public void RemoveAllEventListeners()
		{
			lock (listeners) { listeners.Clear(); logListeners.Clear(); }
		}

		public void Connect(ConfigData cfg)
		{
			if (IsConnected || IsConnecting) { Log(LogLevel.WARN, "Already connected"); return; }
			config = cfg;
			engine = new SocketEngine(this);
			Log(LogLevel.DEBUG, "Connecting to " + cfg.Host + ":" + cfg.Port);
			engine.Connect(cfg.Host, cfg.Port);
		}

		public void Disconnect()
		{
			if (engine != null) engine.Close(ClientDisconnectionReason.MANUAL);
		}

		// Ends the connection as lost for the given reason (raised once per connection).
		public void HandleClientDisconnection(string reason)
		{
			if (engine != null) engine.Close(reason);
		}

		public void Send(BaseRequest request)
		{
			if (engine == null) { Log(LogLevel.WARN, "Not connected: " + request.Command + " not sent"); return; }
			Log(LogLevel.DEBUG, "Sending " + request.Command + ": " + request.Params.ToJson());
			engine.Send(request.Command, request.Params);
		}

		// Measures the round trip of a ping every interval seconds; PING_PONG carries the mean of the last queueSize (ms).
		public void EnableLagMonitor(bool enabled) { EnableLagMonitor(enabled, 4, 10); }
		public void EnableLagMonitor(bool enabled, int interval, int queueSize)
		{
			if (lagTimer != null) lagTimer.Dispose();
			lagTimer = null;
			if (!enabled) return;
			lagQueueSize = queueSize;
			lagTimer = new Timer(_ =>
			{
				if (!IsConnected) return;
				ISFSObject p = SFSObject.NewInstance();
				p.PutLong("t", Environment.TickCount64);
				engine.Send("ping", p);
			}, null, interval * 1000, interval * 1000);
		}

		public void ProcessEvents()
		{
			int n;
			lock (queue) n = queue.Count;
			for (; n > 0; n--)
			{
				Action a;
				lock (queue) a = queue.Dequeue();
				a();
			}
		}

		void Post(Action a)
		{
			if (ThreadSafeMode) lock (queue) queue.Enqueue(a);
			else lock (queue) a();
		}

		void Fire(string type, params object[] kv)
		{
			Dictionary<string, object> p = new Dictionary<string, object>();
			for (int i = 0; i < kv.Length; i += 2) p[(string)kv[i]] = kv[i + 1];
			EventListenerDelegate d;
			lock (listeners) listeners.TryGetValue(type, out d);
			if (d != null) d(new SFSEvent(type, p));
		}

		internal void Log(LogLevel level, string message)
		{
			if (level == LogLevel.DEBUG && (config == null || !config.Debug)) return;
			Post(() =>
			{
				EventListenerDelegate d;
				lock (listeners) logListeners.TryGetValue(level, out d);
				if (d != null) d(new BaseEvent("log", new Dictionary<string, object> { { "message", message } }));
			});
		}

		internal void OnConnect(bool success, string error)
		{
			if (!success) Log(LogLevel.ERROR, "Connection error: " + error);
			Post(() => { if (success) Fire(SFSEvent.CONNECTION, "success", true); else Fire(SFSEvent.CONNECTION, "success", false, "errorMessage", error); });
		}

		internal void OnLost(string reason)
		{
			if (lagTimer != null) lagTimer.Dispose();
			Log(LogLevel.INFO, "Connection lost: " + reason);
			Post(() => Fire(SFSEvent.CONNECTION_LOST, "reason", reason));
		}

		// Runs on the reader thread; the state changes and events run where the events are raised.
		internal void OnMessage(string command, ISFSObject p)
		{
			Log(LogLevel.DEBUG, "Received " + command + ": " + p.ToJson());
			switch (command)
			{
				case "dc":
					engine.Reason = p.GetUtfString("r");
					break;
				case "login":
					Post(() =>
					{
						if (!p.GetBool("ok")) { Fire(SFSEvent.LOGIN_ERROR, "errorMessage", p.GetUtfString("em")); return; }
						SFSUser me = (SFSUser)SFSUser.FromSFSArray(p.GetSFSArray("u"));
						me.IsItMe = true;
						MySelf = me;
						Fire(SFSEvent.LOGIN, "user", me, "data", p.GetSFSObject("d") ?? SFSObject.NewInstance());
					});
					break;
				case "join":
					Post(() =>
					{
						if (!p.GetBool("ok")) { Fire(SFSEvent.ROOM_JOIN_ERROR, "errorMessage", p.GetUtfString("em")); return; }
						SFSRoom room = (SFSRoom)SFSRoom.FromSFSArray(p.GetSFSArray("r"));
						room.IsJoined = true;
						if (MySelf != null)
						{
							SFSUser me = (SFSUser)MySelf;
							me.SetPlayerId(room.UserList.Find(u => u.Id == me.Id) is SFSUser listed ? listed.PlayerId : 0, room);
							room.AddUser(me);
						}
						LastJoinedRoom = room;
						Fire(SFSEvent.ROOM_JOIN, "room", room);
					});
					break;
				case "ext":
					Post(() => Fire(SFSEvent.EXTENSION_RESPONSE, "cmd", p.GetUtfString("c"), "params", p.GetSFSObject("p"), "sourceRoom", p.GetInt("r")));
					break;
				case "find":
					Post(() =>
					{
						List<Room> rooms = new List<Room>();
						ISFSArray list = p.GetSFSArray("rs");
						for (int i = 0; i < list.Size(); i++) rooms.Add(SFSRoom.FromSFSArray(list.GetSFSArray(i)));
						Fire(SFSEvent.ROOM_FIND_RESULT, "rooms", rooms);
					});
					break;
				case "pong":
					int lag = (int)(Environment.TickCount64 - p.GetLong("t"));
					Post(() =>
					{
						lags.Enqueue(lag);
						while (lags.Count > lagQueueSize) lags.Dequeue();
						int sum = 0;
						foreach (int v in lags) sum += v;
						Fire(SFSEvent.PING_PONG, "lagValue", sum / lags.Count);
					});
					break;
				default:
					Log(LogLevel.WARN, "Unknown message from the server: " + command);
					break;
			}
		}
	}
}
