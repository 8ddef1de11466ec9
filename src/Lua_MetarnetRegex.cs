/*
 * Registers MetarnetRegex with Lua as a bare type, adding no members or constructor.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_MetarnetRegex : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"MetarnetRegex");
		createTypeMetatable(l,null, typeof(MetarnetRegex));
	}
}
