/*
 * Lets Lua read and write the string field lua_file on a UINormalBox, with the same success-flag
 * results as other SLua bindings. Calling reg registers the property and chains unresolved members
 * to LuaBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UINormalBox : LuaObject {

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_lua_file(IntPtr l) {
		try {
			UINormalBox self=(UINormalBox)checkSelf(l);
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
			UINormalBox self=(UINormalBox)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			// Any string from slot 2 is stored as is, with no check on its content.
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
		getTypeTable(l,"UINormalBox");
		addMember(l,"lua_file",get_lua_file,set_lua_file,true);
		createTypeMetatable(l,null, typeof(UINormalBox),typeof(LuaBehaviour));
	}
}
