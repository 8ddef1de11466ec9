// Stand-in for Sfs2X.Requests (SmartFoxServer 2X client API): requests as (command, SFSObject) messages for the server.
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Match;

namespace Sfs2X.Requests
{
	public abstract class BaseRequest
	{
		protected BaseRequest(string command) { Command = command; Params = SFSObject.NewInstance(); }
		public string Command { get; private set; }
		public ISFSObject Params { get; private set; }
	}

	public class LoginRequest : BaseRequest
	{
		/// <summary>
		/// The password goes out as given in this stub, while the SmartFox API sends an MD5 hash of
		/// the session token joined with a non-empty password.
		/// </summary>
		public LoginRequest(string userName, string password, string zoneName) : base("login")
		{
			Params.PutUtfString("un", userName);
			Params.PutUtfString("pw", password);
			Params.PutUtfString("zn", zoneName);
		}
	}

	public class JoinRoomRequest : BaseRequest
	{
		public JoinRoomRequest(object id, string pass) : base("join")
		{
			if (id is int) Params.PutInt("id", (int)id);
			else Params.PutUtfString("n", id.ToString());
			Params.PutUtfString("pw", pass);
		}
	}

	public class ExtensionRequest : BaseRequest
	{
		public ExtensionRequest(string extCmd, ISFSObject parameters) : this(extCmd, parameters, null) { }
		public ExtensionRequest(string extCmd, ISFSObject parameters, Room room) : base("ext")
		{
			Params.PutUtfString("c", extCmd);
			Params.PutSFSObject("p", parameters ?? SFSObject.NewInstance());
			Params.PutInt("r", room != null ? room.Id : -1);
		}
	}

	public class FindRoomsRequest : BaseRequest
	{
		public FindRoomsRequest(MatchExpression expr) : this(expr, null, 0) { }
		public FindRoomsRequest(MatchExpression expr, string groupId) : this(expr, groupId, 0) { }
		public FindRoomsRequest(MatchExpression expr, string groupId, int limit) : base("find")
		{
			Params.PutSFSArray("m", expr.ToSFSArray());
			if (groupId != null) Params.PutUtfString("g", groupId);
			Params.PutShort("l", (short)limit);
		}
	}
}
