/*
 * Registers UITexture for Lua by that name, without constructor or members, parented to
 * UIBasicSprite.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UITexture : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UITexture");
		createTypeMetatable(l,null, typeof(UITexture),typeof(UIBasicSprite));
	}
}
