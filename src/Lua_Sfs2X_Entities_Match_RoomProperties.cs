/*
 * Exposes the RoomProperties constants to Lua scripts as a type named SFSRoomProperties, along
 * with a constructor that takes no arguments. Every binding here follows one pattern: it pushes
 * true as a success flag, then pushes the value, then reports two results to Lua. Any exception is
 * caught and passed to error rather than leaving the callback. reg must run against a live Lua
 * state. It builds the type table, attaches the read-only static members, and then creates the
 * metatable that connects constructor to RoomProperties.
 */
using System;
using SLua;
using Sfs2X.Entities.Match;
[UnityEngine.Scripting.Preserve]
public class Lua_Sfs2X_Entities_Match_RoomProperties : LuaObject {

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		// No Lua arguments are read, so extra arguments passed from Lua are ignored rather than
		// rejected.
		try {
			RoomProperties o;
			o=new RoomProperties();
			pushValue(l,true);
			pushValue(l,o);
			// The 2 must match the number of pushes above: the true flag plus the new object.
			return 2;
		}
		catch(Exception e) {
			// The exception is turned into a Lua-side result here. Letting it propagate out of a
			// MonoPInvokeCallback method would carry it across the native Lua boundary.
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_NAME(IntPtr l) {
		// No self is checked here, so this getter works without any RoomProperties instance. The
		// value is read from the static member on each access.
		try {
			pushValue(l,true);
			pushValue(l,RoomProperties.NAME);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_GROUP_ID(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,RoomProperties.GROUP_ID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MAX_USERS(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,RoomProperties.MAX_USERS);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MAX_SPECTATORS(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,RoomProperties.MAX_SPECTATORS);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_USER_COUNT(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,RoomProperties.USER_COUNT);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SPECTATOR_COUNT(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,RoomProperties.SPECTATOR_COUNT);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IS_GAME(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,RoomProperties.IS_GAME);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IS_PRIVATE(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,RoomProperties.IS_PRIVATE);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HAS_FREE_PLAYER_SLOTS(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,RoomProperties.HAS_FREE_PLAYER_SLOTS);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IS_TYPE_SFSGAME(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,RoomProperties.IS_TYPE_SFSGAME);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// This must come before the addMember calls, because they add entries to whichever type
		// table this call opened.
		getTypeTable(l,"SFSRoomProperties");
		// The null setter leaves no way to assign this from Lua. The false flag registers it as a
		// static member of the type, not of instances.
		addMember(l,"NAME",get_NAME,null,false);
		addMember(l,"GROUP_ID",get_GROUP_ID,null,false);
		addMember(l,"MAX_USERS",get_MAX_USERS,null,false);
		addMember(l,"MAX_SPECTATORS",get_MAX_SPECTATORS,null,false);
		addMember(l,"USER_COUNT",get_USER_COUNT,null,false);
		addMember(l,"SPECTATOR_COUNT",get_SPECTATOR_COUNT,null,false);
		addMember(l,"IS_GAME",get_IS_GAME,null,false);
		addMember(l,"IS_PRIVATE",get_IS_PRIVATE,null,false);
		addMember(l,"HAS_FREE_PLAYER_SLOTS",get_HAS_FREE_PLAYER_SLOTS,null,false);
		addMember(l,"IS_TYPE_SFSGAME",get_IS_TYPE_SFSGAME,null,false);
		// This runs last so that the finished table gets its metatable, and Lua calls on
		// SFSRoomProperties are routed to constructor.
		createTypeMetatable(l,constructor, typeof(RoomProperties));
	}
}
