/*
 * Registers Uri for Lua as System.Uri, with no constructor or members.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_System_Uri : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"System.Uri");
		createTypeMetatable(l,null, typeof(System.Uri));
	}
}
