/*
 * Registers UIButton for Lua by that name, without constructor or members, under UIButtonColor.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIButton : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIButton");
		createTypeMetatable(l,null, typeof(UIButton),typeof(UIButtonColor));
	}
}
