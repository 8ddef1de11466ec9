/*
 * Registers UI2DSprite for Lua by that name, with no constructor or members, parented to
 * UIBasicSprite.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UI2DSprite : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UI2DSprite");
		createTypeMetatable(l,null, typeof(UI2DSprite),typeof(UIBasicSprite));
	}
}
