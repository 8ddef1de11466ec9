/*
 * Registers UIGrid for Lua by that name, without constructor or members, under UIWidgetContainer.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIGrid : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIGrid");
		createTypeMetatable(l,null, typeof(UIGrid),typeof(UIWidgetContainer));
	}
}
