/*
 * Exposes StringMatch to Lua as SFSStringMatch. The binding offers static read-only constants and
 * two per-instance read-only properties, Symbol and Type. The constructor takes a string from Lua
 * and wraps it in a new StringMatch. Each callback returns true plus one value on success; any
 * exception is caught and passed to error. reg fills the type table first and builds the metatable
 * last.
 */
using System;
using SLua;
using Sfs2X.Entities.Match;
[UnityEngine.Scripting.Preserve]
public class Lua_Sfs2X_Entities_Match_StringMatch : LuaObject {

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			StringMatch o;
			System.String a1;
			// The string comes from stack slot 2, so slot 1 is never read as the constructor
			// argument. If slot 2 cannot be converted, checkType's failure lands in the catch
			// below.
			checkType(l,2,out a1);
			o=new StringMatch(a1);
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
	static public int get_EQUALS(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,StringMatch.EQUALS);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_NOT_EQUALS(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,StringMatch.NOT_EQUALS);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CONTAINS(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,StringMatch.CONTAINS);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_STARTS_WITH(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,StringMatch.STARTS_WITH);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ENDS_WITH(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,StringMatch.ENDS_WITH);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Symbol(IntPtr l) {
		try {
			// checkSelf takes the receiver from the Lua stack. The cast to StringMatch throws if
			// the object is another type, and the catch turns that into a Lua error.
			StringMatch self=(StringMatch)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Symbol);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Type(IntPtr l) {
		try {
			StringMatch self=(StringMatch)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Type);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"SFSStringMatch");
		addMember(l,"EQUALS",get_EQUALS,null,false);
		addMember(l,"NOT_EQUALS",get_NOT_EQUALS,null,false);
		addMember(l,"CONTAINS",get_CONTAINS,null,false);
		addMember(l,"STARTS_WITH",get_STARTS_WITH,null,false);
		addMember(l,"ENDS_WITH",get_ENDS_WITH,null,false);
		// The true flag registers Symbol as an instance member, which fits get_Symbol's need for a
		// self object. The static constants above use false.
		addMember(l,"Symbol",get_Symbol,null,true);
		addMember(l,"Type",get_Type,null,true);
		// The Type getter and the other members must already be added before this call seals the
		// table.
		createTypeMetatable(l,constructor, typeof(StringMatch));
	}
}
