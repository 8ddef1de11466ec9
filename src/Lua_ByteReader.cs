/*
 * Registers ByteReader with Lua as a bare type, adding no members and no constructor.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_ByteReader : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"ByteReader");
		createTypeMetatable(l,null, typeof(ByteReader));
	}
}
