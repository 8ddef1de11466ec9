/*
 * Binds SLua.ConfigParser for Lua. Four instance lookups take two strings, an enumeration call
 * takes one string and returns a string array, and a static factory builds a parser from one
 * string. Each wrapper pushes true before its result and returns 2; a thrown exception is caught
 * and goes through error instead.
 */
using System;
using SLua;
using UnityEngine.Scripting;


[PreserveAttribute]
public class Lua_SLua_ConfigParser : LuaObject {

	static LuaCSFunction GetSetting_s = new LuaCSFunction(Lua_SLua_ConfigParser.GetSetting);
	static LuaCSFunction GetLong_s = new LuaCSFunction(Lua_SLua_ConfigParser.GetLong);
	static LuaCSFunction GetInt_s = new LuaCSFunction(Lua_SLua_ConfigParser.GetInt);
	static LuaCSFunction GetBool_s = new LuaCSFunction(Lua_SLua_ConfigParser.GetBool);
	static LuaCSFunction EnumSection_s = new LuaCSFunction(Lua_SLua_ConfigParser.EnumSection);
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[PreserveAttribute]
	static public int GetSetting(IntPtr l) {
		// Slot 1 holds the parser and slots 2 and 3 the two strings. For p:GetSetting("x","y"),
		// Lua receives true and then the returned string.
		try {
			SLua.ConfigParser self=(SLua.ConfigParser)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			string ret=self.GetSetting(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[PreserveAttribute]
	static public int GetLong(IntPtr l) {
		try {
			SLua.ConfigParser self=(SLua.ConfigParser)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			long ret=self.GetLong(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[PreserveAttribute]
	static public int GetInt(IntPtr l) {
		try {
			SLua.ConfigParser self=(SLua.ConfigParser)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			// GetInt, GetLong and GetBool differ only in the C# return type, and that type picks
			// which pushValue overload sends the result.
			int ret=self.GetInt(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[PreserveAttribute]
	static public int GetBool(IntPtr l) {
		try {
			SLua.ConfigParser self=(SLua.ConfigParser)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			System.Boolean ret=self.GetBool(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[PreserveAttribute]
	static public int EnumSection(IntPtr l) {
		try {
			SLua.ConfigParser self=(SLua.ConfigParser)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			string[] ret=self.EnumSection(a1);
			pushValue(l,true);
			// The string array is pushed as a single value after the true flag.
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[PreserveAttribute]
	static public int Create_s(IntPtr l) {
		// This static factory has no self, so its one string argument is read from slot 1, not
		// slot 2.
		try {
			string a1;
			checkType(l,1,out a1);
			SLua.ConfigParser ret=SLua.ConfigParser.Create(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[PreserveAttribute]
	static public void reg(IntPtr l) {
		getTypeTable(l,"SLua.ConfigParser");
		addMember(l,GetSetting_s);
		addMember(l,GetLong_s);
		addMember(l,GetInt_s);
		addMember(l,GetBool_s);
		addMember(l,EnumSection_s);
		// Create_s has no cached delegate field, so a new delegate is built from the method group
		// here, at registration time.
		addMember(l,Create_s);
		// Only the type itself is passed, with no base type argument.
		createTypeMetatable(l,null, typeof(SLua.ConfigParser));
	}
}
