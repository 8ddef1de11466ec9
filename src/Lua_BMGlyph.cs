/*
 * Registers BMGlyph with Lua as a bare type with no members or constructor.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_BMGlyph : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"BMGlyph");
		createTypeMetatable(l,null, typeof(BMGlyph));
	}
}
