// Stand-in for the game server (SmartFoxServer 2X with the game's zone and extension): answers the client's requests from its settings, on 127.0.0.1 only.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Match;
using Sfs2X.Util;

namespace SfsServer
{
	public class GameServer
	{
		// Command and key names of the game's extension, as the client's RequestCode and ParamKey name them.
		const string VERSION = "ApplicationVersion", LOGIN = "GameClientLogin";
		const string KEY = "RequestKey", SUCCESS = "success", SELF = "SelfDataChange", ID = "ID", MD5 = "MD5", DATA = "Data", CODE = "Code";

		class Client
		{
			public int Id;
			public TcpClient Tcp;
			public string Name;
			/// <summary>
			/// One room per client in this stub, while SmartFoxServer lets a user be in several
			/// rooms at once, each with its own player id.
			/// </summary>
			public RoomDef Room;
			public readonly object Lock = new object();
		}

		class RoomDef
		{
			public int Id, MaxUsers = 100;
			public string Name, Group = "default";
			public bool IsGame, IsPrivate;
			public readonly SFSObject Vars = SFSObject.NewInstance();
		}

		readonly Dictionary<string, List<KeyValuePair<string, string>>> settings;
		readonly List<RoomDef> rooms = new List<RoomDef>();
		readonly Dictionary<int, Client> clients = new Dictionary<int, Client>();
		readonly Dictionary<long, string> sessions = new Dictionary<long, string>();
		readonly int mainCode;
		readonly int port;
		TcpListener listener;
		int nextId;

		public Action<string> Log = s => { };
		public int Port { get; private set; }

		// settingsText: INI, see server.ini; port -1 takes [Server] Port, 0 a free port.
		public GameServer(string settingsText, int port = -1)
		{
			settings = ParseIni(settingsText);
			this.port = port >= 0 ? port : int.Parse(Setting("Server", "Port") ?? "0");
			mainCode = int.Parse(Setting("Server", "MainCode") ?? "0");
			foreach (string section in settings.Keys.Where(s => s.StartsWith("Room ")))
			{
				RoomDef r = new RoomDef { Id = rooms.Count + 1, Name = section.Substring(5).Trim() };
				foreach (KeyValuePair<string, string> kv in settings[section])
				{
					if (kv.Key == "Group") r.Group = kv.Value;
					else if (kv.Key == "IsGame") r.IsGame = bool.Parse(kv.Value);
					else if (kv.Key == "IsPrivate") r.IsPrivate = bool.Parse(kv.Value);
					else if (kv.Key == "MaxUsers") r.MaxUsers = int.Parse(kv.Value);
					else r.Vars.Put(kv.Key, Wrap(kv.Value));
				}
				rooms.Add(r);
			}
		}

		public void Start()
		{
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			new Thread(Accept) { IsBackground = true, Name = "SfsServer accept" }.Start();
			Log("Listening on 127.0.0.1:" + Port + ", zone " + Setting("Server", "Zone"));
		}

		public void Stop()
		{
			if (listener != null) listener.Stop();
			foreach (int id in Clients) Drop(id);
		}

		// Ids of the connected clients (the user id once logged in).
		public int[] Clients { get { lock (clients) return clients.Keys.ToArray(); } }

		// Closes the connection without a word: the client sees its connection lost for an unknown reason.
		public void Drop(int id)
		{
			Client c;
			lock (clients) clients.TryGetValue(id, out c);
			if (c != null) c.Tcp.Close();
		}

		// Tells the client it is kicked, then ends the connection: the client sees its connection lost for "kick".
		public void Kick(int id)
		{
			Client c;
			lock (clients) clients.TryGetValue(id, out c);
			if (c == null) return;
			SFSObject p = SFSObject.NewInstance();
			p.PutUtfString("r", ClientDisconnectionReason.KICK);
			Send(c, "dc", p);
			try { c.Tcp.Client.Shutdown(SocketShutdown.Send); } catch (Exception) { c.Tcp.Close(); }
		}

		// Sends an extension response the client did not ask for.
		public void Push(int id, string cmd, ISFSObject data)
		{
			Client c;
			lock (clients) clients.TryGetValue(id, out c);
			if (c != null) Send(c, "ext", Ext(cmd, data));
		}

		void Accept()
		{
			try
			{
				while (true)
				{
					Client c = new Client { Tcp = listener.AcceptTcpClient(), Id = Interlocked.Increment(ref nextId) };
					c.Tcp.NoDelay = true;
					lock (clients) clients[c.Id] = c;
					new Thread(() => Serve(c)) { IsBackground = true, Name = "SfsServer client " + c.Id }.Start();
				}
			}
			catch (Exception) { }
		}

		void Serve(Client c)
		{
			Log("Client " + c.Id + " connected");
			try
			{
				ISFSObject msg;
				while ((msg = SocketEngine.ReadFrame(c.Tcp.GetStream())) != null) Handle(c, msg.GetUtfString("c"), msg.GetSFSObject("p"));
			}
			catch (Exception e) { Log("Client " + c.Id + ": " + e.Message); }
			lock (clients) clients.Remove(c.Id);
			c.Tcp.Close();
			Log("Client " + c.Id + " gone");
		}

		void Send(Client c, string command, ISFSObject p)
		{
			SFSObject msg = SFSObject.NewInstance();
			msg.PutUtfString("c", command);
			msg.PutSFSObject("p", p);
			try { lock (c.Lock) SocketEngine.WriteFrame(c.Tcp.GetStream(), msg); }
			catch (Exception e) { Log("Client " + c.Id + " write failed: " + e.Message); }
		}

		void Handle(Client c, string command, ISFSObject p)
		{
			Log("Client " + c.Id + " " + command + " " + p.ToJson());
			SFSObject r = SFSObject.NewInstance();
			switch (command)
			{
				case "login":
					if (p.GetUtfString("zn") != Setting("Server", "Zone"))
					{
						r.PutBool("ok", false);
						r.PutUtfString("em", "Zone " + p.GetUtfString("zn") + " does not exist");
						break;
					}
					c.Name = p.GetUtfString("un");
					r.PutBool("ok", true);
					r.PutSFSArray("u", UserArray(c));
					break;
				case "join":
					RoomDef room = rooms.FirstOrDefault(x => p.ContainsKey("id") ? x.Id == p.GetInt("id") : x.Name == p.GetUtfString("n"));
					string error = c.Name == null ? "Not logged in" : room == null ? "Room not found" : room != c.Room && Members(room).Length >= room.MaxUsers ? "Room is full" : null;
					r.PutBool("ok", error == null);
					if (error != null) { r.PutUtfString("em", error); break; }
					c.Room = room;
					r.PutSFSArray("r", RoomArray(room, true));
					break;
				case "find":
					r.PutSFSArray("rs", Find(p));
					break;
				case "ping":
					r.PutLong("t", p.GetLong("t"));
					command = "pong";
					break;
				case "ext":
					if (c.Name == null) return;
					r = Ext(p.GetUtfString("c"), Extension(p.GetUtfString("c"), p.GetSFSObject("p")));
					break;
				default:
					return;
			}
			Send(c, command, r);
		}

		// The game's extension: the version answer, and for the rest their RequestKey and whether they passed.
		ISFSObject Extension(string cmd, ISFSObject p)
		{
			SFSObject r = SFSObject.NewInstance();
			if (cmd == VERSION)
			{
				r.PutSFSObject("SystemData", Section("SystemData"));
				r.PutInt("MainCode", mainCode);
				r.PutByteArray("MainKey", new ByteArray(Encoding.UTF8.GetBytes(Setting("Server", "MainKey") ?? "")));
				return r;
			}
			// Signed parameters: Data holds the request in binary form, Code the sum of its MD5 or'ed with MainCode.
			bool ok = true;
			if (p.ContainsKey(DATA))
			{
				byte[] data = p.GetByteArray(DATA).Bytes;
				ok = p.GetInt(CODE) == (Checksum(data) | mainCode);
				p = SFSObject.NewFromBinaryData(new ByteArray(data));
			}
			r.PutUtfString(KEY, p.GetUtfString(KEY));
			if (cmd == LOGIN && ok)
			{
				SFSObject self = Section("Player");
				long id = self.GetLong(ID);
				lock (sessions)
				{
					string md5;
					if (p.ContainsKey(MD5)) ok = p.GetLong(ID) == id && sessions.TryGetValue(id, out md5) && md5 == p.GetUtfString(MD5);
					else sessions[id] = Convert.ToHexString(Guid.NewGuid().ToByteArray()).ToLowerInvariant();
					if (ok) { r.PutUtfString(MD5, sessions[id]); r.PutSFSObject(SELF, self); }
				}
			}
			r.PutBool(SUCCESS, ok);
			return r;
		}

		static int Checksum(byte[] data)
		{
			byte[] md5 = System.Security.Cryptography.MD5.HashData(data);
			int sum = 0;
			for (int i = 0; i < md5.Length; i++) sum += i % 2 == 0 ? md5[i] : (md5[i] % 8) * (md5[i] % 5);
			return sum;
		}

		static SFSObject Ext(string cmd, ISFSObject data)
		{
			SFSObject r = SFSObject.NewInstance();
			r.PutUtfString("c", cmd);
			r.PutSFSObject("p", data);
			r.PutInt("r", -1);
			return r;
		}

		Client[] Members(RoomDef room) { lock (clients) return clients.Values.Where(x => x.Room == room).ToArray(); }

		SFSArray UserArray(Client c)
		{
			SFSArray u = SFSArray.NewInstance();
			u.AddInt(c.Id);
			u.AddUtfString(c.Name);
			u.AddShort(1);
			u.AddShort((short)(c.Room != null && c.Room.IsGame ? Array.IndexOf(Members(c.Room), c) + 1 : 0));
			u.AddSFSArray(SFSArray.NewInstance());
			return u;
		}

		SFSArray RoomArray(RoomDef room, bool withUsers)
		{
			Client[] members = Members(room);
			SFSArray a = SFSArray.NewInstance();
			a.AddInt(room.Id);
			a.AddUtfString(room.Name);
			a.AddUtfString(room.Group);
			a.AddBool(room.IsGame);
			a.AddBool(room.IsPrivate);
			a.AddShort((short)members.Length);
			a.AddShort((short)room.MaxUsers);
			SFSArray vars = SFSArray.NewInstance();
			foreach (string k in room.Vars.GetKeys())
			{
				SFSArray v = SFSArray.NewInstance();
				v.AddUtfString(k);
				v.Add(room.Vars.GetData(k));
				vars.AddSFSArray(v);
			}
			a.AddSFSArray(vars);
			if (withUsers)
			{
				SFSArray users = SFSArray.NewInstance();
				foreach (Client m in members) users.AddSFSArray(UserArray(m));
				a.AddSFSArray(users);
			}
			return a;
		}

		// Rooms whose properties and variables match the expression, read left to right; then the group and the limit.
		SFSArray Find(ISFSObject p)
		{
			ISFSArray expr = p.GetSFSArray("m");
			SFSArray found = SFSArray.NewInstance();
			foreach (RoomDef room in rooms)
			{
				if (p.ContainsKey("g") && room.Group != p.GetUtfString("g")) continue;
				int count = Members(room).Length;
				Dictionary<string, object> have = new Dictionary<string, object>
				{
					[RoomProperties.NAME] = room.Name, [RoomProperties.GROUP_ID] = room.Group, [RoomProperties.MAX_USERS] = room.MaxUsers,
					[RoomProperties.USER_COUNT] = count, [RoomProperties.IS_GAME] = room.IsGame, [RoomProperties.IS_PRIVATE] = room.IsPrivate,
					[RoomProperties.HAS_FREE_PLAYER_SLOTS] = count < room.MaxUsers
				};
				foreach (string k in room.Vars.GetKeys()) have[k] = room.Vars.GetData(k).Data;
				bool match = false;
				for (int i = 0; i < expr.Size(); i++)
				{
					ISFSArray e = expr.GetSFSArray(i);
					object value;
					bool t = have.TryGetValue(e.GetUtfString(0), out value) && Test(value, e.GetByte(1), e.GetUtfString(2), e.GetElementAt(3));
					match = i == 0 ? t : e.GetUtfString(4) == "AND" ? match && t : match || t;
				}
				if (match) found.AddSFSArray(RoomArray(room, false));
				if (p.GetShort("l") > 0 && found.Size() >= p.GetShort("l")) break;
			}
			return found;
		}

		static bool Test(object have, int type, string symbol, object want)
		{
			if (type == 0) return have is bool && (symbol == "==") == have.Equals(want);
			if (type == 1)
			{
				if (!(have is int || have is long || have is double)) return false;
				int c = Convert.ToDouble(have).CompareTo(Convert.ToDouble(want));
				return symbol == "==" ? c == 0 : symbol == "!=" ? c != 0 : symbol == ">" ? c > 0 : symbol == ">=" ? c >= 0 : symbol == "<" ? c < 0 : symbol == "<=" && c <= 0;
			}
			string h = have as string, w = (string)want;
			if (h == null) return false;
			return symbol == "==" ? h == w : symbol == "!=" ? h != w : symbol == "contains" ? h.Contains(w)
				: symbol == "startsWith" ? h.StartsWith(w, StringComparison.Ordinal) : symbol == "endsWith" && h.EndsWith(w, StringComparison.Ordinal);
		}

		string Setting(string section, string key)
		{
			List<KeyValuePair<string, string>> list;
			return settings.TryGetValue(section, out list) ? list.Where(kv => kv.Key == key).Select(kv => kv.Value).LastOrDefault() : null;
		}

		// A section as an SFSObject of typed values (bool, int, long, double, else string); the player's ID is always a long.
		SFSObject Section(string section)
		{
			SFSObject o = SFSObject.NewInstance();
			List<KeyValuePair<string, string>> list;
			if (settings.TryGetValue(section, out list))
				foreach (KeyValuePair<string, string> kv in list) o.Put(kv.Key, kv.Key == ID ? new SFSDataWrapper(SFSDataType.LONG, long.Parse(kv.Value)) : Wrap(kv.Value));
			return o;
		}

		static SFSDataWrapper Wrap(string v)
		{
			bool b; int i; long l; double d;
			if (bool.TryParse(v, out b)) return new SFSDataWrapper(SFSDataType.BOOL, b);
			if (int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return new SFSDataWrapper(SFSDataType.INT, i);
			if (long.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return new SFSDataWrapper(SFSDataType.LONG, l);
			if (double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return new SFSDataWrapper(SFSDataType.DOUBLE, d);
			return new SFSDataWrapper(SFSDataType.UTF_STRING, v);
		}

		static Dictionary<string, List<KeyValuePair<string, string>>> ParseIni(string text)
		{
			Dictionary<string, List<KeyValuePair<string, string>>> ini = new Dictionary<string, List<KeyValuePair<string, string>>>();
			List<KeyValuePair<string, string>> current = null;
			foreach (string raw in text.Split('\n'))
			{
				string line = raw.Trim();
				if (line.Length == 0 || line[0] == '#' || line[0] == ';') continue;
				if (line[0] == '[' && line.EndsWith("]")) ini[line.Substring(1, line.Length - 2).Trim()] = current = new List<KeyValuePair<string, string>>();
				else if (current != null && line.Contains('='))
					current.Add(new KeyValuePair<string, string>(line.Substring(0, line.IndexOf('=')).Trim(), line.Substring(line.IndexOf('=') + 1).Trim()));
			}
			return ini;
		}
	}
}
