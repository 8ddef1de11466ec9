/*
 * Registers UIBasicSprite for Lua by that name, with no constructor or members, parented to
 * UIWidget.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIBasicSprite : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIBasicSprite");
		createTypeMetatable(l,null, typeof(UIBasicSprite),typeof(UIWidget));
	}
}
