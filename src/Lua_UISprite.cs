/*
 * Registers UISprite for Lua by that name, with no constructor or members, under UIBasicSprite.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UISprite : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UISprite");
		createTypeMetatable(l,null, typeof(UISprite),typeof(UIBasicSprite));
	}
}
