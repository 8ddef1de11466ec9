/*
 * Registers EventDelegate with Lua as a bare type, adding no members and no constructor.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_EventDelegate : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"EventDelegate");
		createTypeMetatable(l,null, typeof(EventDelegate));
	}
}
