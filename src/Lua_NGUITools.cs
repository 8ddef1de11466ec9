/*
 * Registers NGUITools with Lua as a bare type, adding no members or constructor.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_NGUITools : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"NGUITools");
		createTypeMetatable(l,null, typeof(NGUITools));
	}
}
