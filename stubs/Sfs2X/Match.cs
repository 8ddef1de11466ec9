// Stand-in for Sfs2X.Entities.Match (SmartFoxServer 2X client API): match expressions for room searches, sent to the server as arrays.
using Sfs2X.Entities.Data;

namespace Sfs2X.Entities.Match
{
	public interface IMatcher
	{
		string Symbol { get; }
		int Type { get; }
	}

	public class BoolMatch : IMatcher
	{
		public static readonly BoolMatch EQUALS = new BoolMatch("==");
		public static readonly BoolMatch NOT_EQUALS = new BoolMatch("!=");
		public BoolMatch(string symbol) { Symbol = symbol; }
		public string Symbol { get; private set; }
		public int Type { get { return 0; } }
	}

	public class NumberMatch : IMatcher
	{
		public static readonly NumberMatch EQUALS = new NumberMatch("==");
		public static readonly NumberMatch NOT_EQUALS = new NumberMatch("!=");
		public static readonly NumberMatch GREATER_THAN = new NumberMatch(">");
		public static readonly NumberMatch GREATER_THAN_OR_EQUAL_TO = new NumberMatch(">=");
		public static readonly NumberMatch LESS_THAN = new NumberMatch("<");
		public static readonly NumberMatch LESS_THAN_OR_EQUAL_TO = new NumberMatch("<=");
		public NumberMatch(string symbol) { Symbol = symbol; }
		public string Symbol { get; private set; }
		public int Type { get { return 1; } }
	}

	public class StringMatch : IMatcher
	{
		public static readonly StringMatch EQUALS = new StringMatch("==");
		public static readonly StringMatch NOT_EQUALS = new StringMatch("!=");
		public static readonly StringMatch CONTAINS = new StringMatch("contains");
		public static readonly StringMatch STARTS_WITH = new StringMatch("startsWith");
		public static readonly StringMatch ENDS_WITH = new StringMatch("endsWith");
		public StringMatch(string symbol) { Symbol = symbol; }
		public string Symbol { get; private set; }
		public int Type { get { return 2; } }
	}

	/// <summary>
	/// These property names are this stub's own strings, while the SmartFox API uses short coded
	/// names for them, so only this program's server reads these as room properties.
	/// </summary>
	public class RoomProperties
	{
		public static readonly string NAME = "$name";
		public static readonly string GROUP_ID = "$groupId";
		public static readonly string MAX_USERS = "$maxUsers";
		public static readonly string MAX_SPECTATORS = "$maxSpectators";
		public static readonly string USER_COUNT = "$userCount";
		public static readonly string SPECTATOR_COUNT = "$spectatorCount";
		public static readonly string IS_GAME = "$isGame";
		public static readonly string IS_PRIVATE = "$isPrivate";
		public static readonly string HAS_FREE_PLAYER_SLOTS = "$hasFreePlayerSlots";
		public static readonly string IS_TYPE_SFSGAME = "$isTypeSFSGame";
	}

	/// <summary>
	/// These user property names likewise differ from the coded names the SmartFox API uses.
	/// </summary>
	public class UserProperties
	{
		public static readonly string NAME = "$name";
		public static readonly string IS_PLAYER = "$isPlayer";
		public static readonly string IS_SPECTATOR = "$isSpectator";
		public static readonly string IS_NPC = "$isNpc";
		public static readonly string PRIVILEGE_ID = "$privilegeId";
		public static readonly string IS_IN_ANY_ROOM = "$isInAnyRoom";
	}

	// A chain of conditions joined by "AND"/"OR", read left to right; And/Or return the new link.
	public class MatchExpression
	{
		MatchExpression parent;

		public MatchExpression(string varName, IMatcher condition, object value) { VarName = varName; Condition = condition; Value = value; }

		public string VarName { get; private set; }
		public IMatcher Condition { get; private set; }
		public object Value { get; private set; }
		public string LogicOp { get; private set; }
		public MatchExpression Next { get; private set; }

		public MatchExpression And(string varName, IMatcher condition, object value) { return Link("AND", varName, condition, value); }
		public MatchExpression Or(string varName, IMatcher condition, object value) { return Link("OR", varName, condition, value); }

		MatchExpression Link(string op, string varName, IMatcher condition, object value)
		{
			Next = new MatchExpression(varName, condition, value) { parent = this, LogicOp = op };
			return Next;
		}

		public MatchExpression Rewind()
		{
			MatchExpression e = this;
			while (e.parent != null) e = e.parent;
			return e;
		}

		// [[varName, matcherType, symbol, value, logicOp or null], ...] from the first link
		public ISFSArray ToSFSArray()
		{
			SFSArray list = SFSArray.NewInstance();
			for (MatchExpression e = Rewind(); e != null; e = e.Next)
			{
				SFSArray c = SFSArray.NewInstance();
				c.AddUtfString(e.VarName);
				c.AddByte((byte)e.Condition.Type);
				c.AddUtfString(e.Condition.Symbol);
				if (e.Value is bool) c.AddBool((bool)e.Value);
				else if (e.Value is string) c.AddUtfString((string)e.Value);
				else c.AddDouble(System.Convert.ToDouble(e.Value));
				c.AddUtfString(e.LogicOp);
				list.AddSFSArray(c);
			}
			return list;
		}

		public override string ToString()
		{
			string s = "";
			for (MatchExpression e = Rewind(); e != null; e = e.Next)
				s += (e.LogicOp != null ? " " + e.LogicOp + " " : "") + "(" + e.VarName + " " + e.Condition.Symbol + " " + e.Value + ")";
			return s;
		}
	}
}
