/*
 * Registers UIButtonKeys for Lua by that name, without constructor or members, parented to
 * UIKeyNavigation.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIButtonKeys : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIButtonKeys");
		createTypeMetatable(l,null, typeof(UIButtonKeys),typeof(UIKeyNavigation));
	}
}
