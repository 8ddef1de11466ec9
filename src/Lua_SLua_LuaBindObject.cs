/*
 * Exposes SLua.LuaBindObject's lua_file string to Lua as a read-write instance property.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_SLua_LuaBindObject : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_lua_file(IntPtr l) {
		try {
			SLua.LuaBindObject self=(SLua.LuaBindObject)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.lua_file);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_lua_file(IntPtr l) {
		try {
			SLua.LuaBindObject self=(SLua.LuaBindObject)checkSelf(l);
			string v;
			// The new string comes from index 2 and overwrites lua_file directly; nothing here
			// reloads or checks the file.
			checkType(l,2,out v);
			self.lua_file=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"SLua.LuaBindObject");
		// true marks lua_file as an instance property, so Lua reads it through an object rather
		// than the type table.
		addMember(l,"lua_file",get_lua_file,set_lua_file,true);
		createTypeMetatable(l,null, typeof(SLua.LuaBindObject),typeof(UnityEngine.MonoBehaviour));
	}
}
