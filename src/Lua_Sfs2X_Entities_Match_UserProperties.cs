/*
 * Exposes the UserProperties constants to Lua as the type SFSUserProperties, with a constructor
 * that takes no arguments. Each getter pushes a true flag and then the static value, returning two
 * results; exceptions go to error instead of crossing into Lua. reg opens the type table, adds all
 * six members as static and read-only, and then creates the metatable.
 */
using System;
using SLua;
using Sfs2X.Entities.Match;
[UnityEngine.Scripting.Preserve]
public class Lua_Sfs2X_Entities_Match_UserProperties : LuaObject {

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			UserProperties o;
			// Lua arguments are not inspected, and the instance is created with the parameterless
			// constructor.
			o=new UserProperties();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_NAME(IntPtr l) {
		// Works without any UserProperties instance because it reads a static member.
		try {
			pushValue(l,true);
			pushValue(l,UserProperties.NAME);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IS_PLAYER(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,UserProperties.IS_PLAYER);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IS_SPECTATOR(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,UserProperties.IS_SPECTATOR);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IS_NPC(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,UserProperties.IS_NPC);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PRIVILEGE_ID(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,UserProperties.PRIVILEGE_ID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IS_IN_ANY_ROOM(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,UserProperties.IS_IN_ANY_ROOM);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// The following addMember calls all go into this table, so it has to be opened first.
		getTypeTable(l,"SFSUserProperties");
		// The getter is given with a null setter and is marked static by the false flag; the other
		// five members repeat this pattern.
		addMember(l,"NAME",get_NAME,null,false);
		addMember(l,"IS_PLAYER",get_IS_PLAYER,null,false);
		addMember(l,"IS_SPECTATOR",get_IS_SPECTATOR,null,false);
		addMember(l,"IS_NPC",get_IS_NPC,null,false);
		addMember(l,"PRIVILEGE_ID",get_PRIVILEGE_ID,null,false);
		addMember(l,"IS_IN_ANY_ROOM",get_IS_IN_ANY_ROOM,null,false);
		// This call comes after every addMember so that the metatable is built over the complete
		// member set.
		createTypeMetatable(l,constructor, typeof(UserProperties));
	}
}
