/*
 * Registers UIGeometry for Lua by that name, with no constructor, members or parent.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIGeometry : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIGeometry");
		createTypeMetatable(l,null, typeof(UIGeometry));
	}
}
