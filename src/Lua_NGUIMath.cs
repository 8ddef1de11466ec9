/*
 * Registers NGUIMath with Lua as a bare type with no members.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_NGUIMath : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"NGUIMath");
		createTypeMetatable(l,null, typeof(NGUIMath));
	}
}
