/*
 * Registers TweenFOV for Lua by that name, without constructor or members, under UITweener.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_TweenFOV : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenFOV");
		createTypeMetatable(l,null, typeof(TweenFOV),typeof(UITweener));
	}
}
