/*
 * Exposes SLua.Message to Lua with a constructor, a read-only Name and a read-write Body that
 * holds any object.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_SLua_Message : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			SLua.Message o;
			string a1;
			checkType(l,2,out a1);
			object a2;
			checkType(l,3,out a2);
			o=new SLua.Message(a1,a2);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Name(IntPtr l) {
		try {
			SLua.Message self=(SLua.Message)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Name);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Body(IntPtr l) {
		try {
			SLua.Message self=(SLua.Message)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Body);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_Body(IntPtr l) {
		try {
			SLua.Message self=(SLua.Message)checkSelf(l);
			object v;
			// Body accepts any Lua value that checkType can turn into an object.
			checkType(l,2,out v);
			self.Body=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"SLua.Message");
		// Passing null as the setter makes Name read-only from Lua.
		addMember(l,"Name",get_Name,null,true);
		addMember(l,"Body",get_Body,set_Body,true);
		// Passing constructor here is what lets Lua create Message objects; every other wrapper in
		// this set passes null.
		createTypeMetatable(l,constructor, typeof(SLua.Message));
	}
}
