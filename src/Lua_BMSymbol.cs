/*
 * Registers BMSymbol with Lua as a bare type with no members or constructor.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_BMSymbol : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"BMSymbol");
		createTypeMetatable(l,null, typeof(BMSymbol));
	}
}
