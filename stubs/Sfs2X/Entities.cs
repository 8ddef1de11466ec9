// Stand-in for Sfs2X.Entities (SmartFoxServer 2X client API): rooms, users, their variables and user lists, built from the server's arrays.
using System;
using System.Collections.Generic;
using System.Linq;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Managers;
using Sfs2X.Entities.Variables;

namespace Sfs2X.Entities.Variables
{
	public enum VariableType { NULL, BOOL, INT, DOUBLE, STRING, OBJECT, ARRAY }

	public interface UserVariable
	{
		string Name { get; }
		VariableType Type { get; }
		object Value { get; }
		bool IsNull();
		bool GetBoolValue();
		int GetIntValue();
		double GetDoubleValue();
		string GetStringValue();
		ISFSObject GetSFSObjectValue();
		ISFSArray GetSFSArrayValue();
	}

	public interface RoomVariable : UserVariable { }

	public class SFSUserVariable : UserVariable
	{
		public SFSUserVariable(string name, object val)
		{
			Name = name;
			switch (val)
			{
				case null: Type = VariableType.NULL; break;
				case bool _: Type = VariableType.BOOL; break;
				case byte _: case short _: case int _: Type = VariableType.INT; val = Convert.ToInt32(val); break;
				case long _: case float _: case double _: Type = VariableType.DOUBLE; val = Convert.ToDouble(val); break;
				case string _: Type = VariableType.STRING; break;
				case ISFSObject _: Type = VariableType.OBJECT; break;
				case ISFSArray _: Type = VariableType.ARRAY; break;
				default: throw new ArgumentException("Unsupported variable type " + val.GetType().Name + " for " + name);
			}
			Value = val;
		}

		// [name, value] as the server sends it
		public static UserVariable FromSFSArray(ISFSArray a) { return new SFSUserVariable(a.GetUtfString(0), a.GetElementAt(1)); }

		public string Name { get; private set; }
		public VariableType Type { get; private set; }
		public object Value { get; private set; }
		public bool IsNull() { return Type == VariableType.NULL; }
		public bool GetBoolValue() { return (bool)Value; }
		public int GetIntValue() { return (int)Value; }
		public double GetDoubleValue() { return (double)Value; }
		public string GetStringValue() { return (string)Value; }
		public ISFSObject GetSFSObjectValue() { return (ISFSObject)Value; }
		public ISFSArray GetSFSArrayValue() { return (ISFSArray)Value; }
		public override string ToString() { return "[UserVar: " + Name + ", type: " + Type + ", value: " + Value + "]"; }
	}

	public class SFSRoomVariable : SFSUserVariable, RoomVariable
	{
		public SFSRoomVariable(string name, object val) : base(name, val) { }
		public static new RoomVariable FromSFSArray(ISFSArray a) { return new SFSRoomVariable(a.GetUtfString(0), a.GetElementAt(1)); }
	}
}

namespace Sfs2X.Entities.Managers
{
	public interface IUserManager
	{
		int UserCount { get; }
		bool ContainsUser(User user);
		User GetUserById(int id);
		List<User> GetUserList();
	}

	public class SFSUserManager : IUserManager
	{
		readonly List<User> users = new List<User>();
		public int UserCount { get { return users.Count; } }
		public bool ContainsUser(User user) { return user != null && GetUserById(user.Id) != null; }
		public User GetUserById(int id) { return users.FirstOrDefault(u => u.Id == id); }
		public List<User> GetUserList() { return new List<User>(users); }
		public void AddUser(User user) { users.RemoveAll(u => u.Id == user.Id); users.Add(user); }
		public void RemoveUser(User user) { users.RemoveAll(u => u.Id == user.Id); }
	}
}

namespace Sfs2X.Entities
{
	public interface Room
	{
		int Id { get; }
		string Name { get; }
		string GroupId { get; }
		bool IsGame { get; }
		bool IsPrivate { get; }
		int UserCount { get; }
		int MaxUsers { get; }
		bool IsJoined { get; }
		RoomVariable GetVariable(string name);
		List<RoomVariable> GetVariables();
		bool ContainsVariable(string name);
		bool ContainsUser(User user);
		List<User> UserList { get; }
	}

	public class SFSRoom : Room
	{
		readonly Dictionary<string, RoomVariable> variables = new Dictionary<string, RoomVariable>();
		internal readonly SFSUserManager users = new SFSUserManager();

		public SFSRoom(int id, string name, string groupId = "default") { Id = id; Name = name; GroupId = groupId; }

		// [id, name, groupId, isGame, isPrivate, userCount, maxUsers, [variables], [users]]
		public static Room FromSFSArray(ISFSArray a)
		{
			SFSRoom r = new SFSRoom(a.GetInt(0), a.GetUtfString(1), a.GetUtfString(2));
			r.IsGame = a.GetBool(3);
			r.IsPrivate = a.GetBool(4);
			r.UserCount = a.GetShort(5);
			r.MaxUsers = a.GetShort(6);
			ISFSArray vars = a.GetSFSArray(7);
			for (int i = 0; i < vars.Size(); i++) r.SetVariable(SFSRoomVariable.FromSFSArray(vars.GetSFSArray(i)));
			if (a.Size() > 8)
			{
				ISFSArray list = a.GetSFSArray(8);
				for (int i = 0; i < list.Size(); i++) SFSUser.FromSFSArray(list.GetSFSArray(i), r);
			}
			return r;
		}

		public int Id { get; private set; }
		public string Name { get; set; }
		public string GroupId { get; private set; }
		public bool IsGame { get; set; }
		public bool IsPrivate { get; set; }
		public bool IsJoined { get; set; }
		public int MaxUsers { get; set; }
		public int UserCount { get; set; }
		public List<User> UserList { get { return users.GetUserList(); } }
		public RoomVariable GetVariable(string name) { RoomVariable v; return variables.TryGetValue(name, out v) ? v : null; }
		public List<RoomVariable> GetVariables() { return variables.Values.ToList(); }
		public bool ContainsVariable(string name) { return variables.ContainsKey(name); }
		public void SetVariable(RoomVariable v) { if (v.IsNull()) variables.Remove(v.Name); else variables[v.Name] = v; }
		public bool ContainsUser(User user) { return users.ContainsUser(user); }
		public void AddUser(User user) { users.AddUser(user); }
		public void RemoveUser(User user) { users.RemoveUser(user); }
		public override string ToString() { return "[Room: " + Name + ", Id: " + Id + ", GroupId: " + GroupId + "]"; }
	}

	public interface User
	{
		int Id { get; }
		string Name { get; }
		bool IsItMe { get; }
		int PrivilegeId { get; set; }
		bool IsJoinedInRoom(Room room);
		UserVariable GetVariable(string name);
		List<UserVariable> GetVariables();
		void SetVariable(UserVariable v);
		bool ContainsVariable(string name);
	}

	public class SFSUser : User
	{
		readonly Dictionary<string, UserVariable> variables = new Dictionary<string, UserVariable>();
		readonly Dictionary<int, int> playerIds = new Dictionary<int, int>();

		public SFSUser(int id, string name) : this(id, name, false) { }
		public SFSUser(int id, string name, bool isItMe) { Id = id; Name = name; IsItMe = isItMe; Properties = new Dictionary<string, object>(); }

		// [id, name, privilegeId, playerId, [variables]]; with a room, the user is put in its user list with that player id
		public static User FromSFSArray(ISFSArray a) { return FromSFSArray(a, null); }
		public static User FromSFSArray(ISFSArray a, Room room)
		{
			SFSUser u = new SFSUser(a.GetInt(0), a.GetUtfString(1));
			u.PrivilegeId = a.GetShort(2);
			ISFSArray vars = a.GetSFSArray(4);
			for (int i = 0; i < vars.Size(); i++) u.SetVariable(SFSUserVariable.FromSFSArray(vars.GetSFSArray(i)));
			if (room != null)
			{
				u.SetPlayerId(a.GetShort(3), room);
				SFSRoom r = room as SFSRoom;
				if (r != null) { r.AddUser(u); u.UserManager = r.users; }
			}
			return u;
		}

		public int Id { get; private set; }
		public string Name { get; private set; }
		public int PlayerId { get; private set; }
		public int PrivilegeId { get; set; }
		public bool IsItMe { get; internal set; }
		public bool IsPlayer { get { return PlayerId > 0; } }
		public bool IsSpectator { get { return PlayerId < 0; } }
		public IUserManager UserManager { get; set; }
		public Dictionary<string, object> Properties { get; set; }
		public Vec3D AOIEntryPoint { get; set; }

		public bool IsGuest() { return PrivilegeId == 0; }
		public bool IsStandardUser() { return PrivilegeId == 1; }
		public bool IsModerator() { return PrivilegeId == 2; }
		public bool IsAdmin() { return PrivilegeId == 3; }
		public bool IsJoinedInRoom(Room room) { return room != null && room.ContainsUser(this); }
		public int GetPlayerId(Room room) { int id; return room != null && playerIds.TryGetValue(room.Id, out id) ? id : 0; }
		/// <summary>
		/// Always makes id the current PlayerId in this stub, whereas in the SmartFox API
		/// SetPlayerId changes PlayerId only when the room is the last joined room and otherwise
		/// just records the id for that room.
		/// </summary>
		public void SetPlayerId(int id, Room room) { playerIds[room.Id] = id; PlayerId = id; }
		public void RemovePlayerId(Room room) { playerIds.Remove(room.Id); }
		public bool IsPlayerInRoom(Room room) { return GetPlayerId(room) > 0; }
		public bool IsSpectatorInRoom(Room room) { return GetPlayerId(room) < 0; }
		public List<UserVariable> GetVariables() { return variables.Values.ToList(); }
		public UserVariable GetVariable(string name) { UserVariable v; return variables.TryGetValue(name, out v) ? v : null; }
		public void SetVariable(UserVariable v) { if (v.IsNull()) variables.Remove(v.Name); else variables[v.Name] = v; }
		public void SetVariables(ICollection<UserVariable> vars) { foreach (UserVariable v in vars) SetVariable(v); }
		public bool ContainsVariable(string name) { return variables.ContainsKey(name); }
		public override string ToString() { return "[User: " + Name + ", Id: " + Id + ", isMe: " + IsItMe + "]"; }
	}
}
