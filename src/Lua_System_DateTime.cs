/*
 * Registers DateTime for Lua as System.DateTime, with no constructor or members.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_System_DateTime : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"System.DateTime");
		createTypeMetatable(l,null, typeof(System.DateTime));
	}
}
