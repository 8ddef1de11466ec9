/*
 * Registers String for Lua as System.String, with no constructor or members.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_System_String : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"System.String");
		createTypeMetatable(l,null, typeof(System.String));
	}
}
