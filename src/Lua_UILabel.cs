/*
 * Registers UILabel for Lua by that name, with no constructor or members, under UIWidget.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UILabel : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UILabel");
		createTypeMetatable(l,null, typeof(UILabel),typeof(UIWidget));
	}
}
