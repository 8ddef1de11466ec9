/*
 * Registers NGUIText with Lua as a bare type with no members.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_NGUIText : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"NGUIText");
		createTypeMetatable(l,null, typeof(NGUIText));
	}
}
