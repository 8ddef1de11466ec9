/*
 * Registers UITable for Lua by that name, without constructor or members, parented to
 * UIWidgetContainer.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UITable : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UITable");
		createTypeMetatable(l,null, typeof(UITable),typeof(UIWidgetContainer));
	}
}
