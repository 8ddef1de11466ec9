/*
 * Registers Localization with Lua as a bare type, adding no members or constructor.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_Localization : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Localization");
		createTypeMetatable(l,null, typeof(Localization));
	}
}
