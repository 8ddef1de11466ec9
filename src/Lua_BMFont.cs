/*
 * Registers BMFont with Lua as a bare type with no members or constructor.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_BMFont : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"BMFont");
		createTypeMetatable(l,null, typeof(BMFont));
	}
}
