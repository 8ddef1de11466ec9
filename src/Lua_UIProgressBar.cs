/*
 * Registers UIProgressBar for Lua by that name, with no constructor or members, parented to
 * UIWidgetContainer.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIProgressBar : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIProgressBar");
		createTypeMetatable(l,null, typeof(UIProgressBar),typeof(UIWidgetContainer));
	}
}
