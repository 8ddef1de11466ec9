/*
 * Registers SLua.Lua with Lua as a bare type with no members or constructor.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_SLua_Lua : LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"SLua.Lua");
		createTypeMetatable(l,null, typeof(SLua.Lua));
	}
}
