/*
 * Registers TweenRunning for Lua by that name, with no constructor or members, parented to
 * UITweener.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_TweenRunning : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenRunning");
		createTypeMetatable(l,null, typeof(TweenRunning),typeof(UITweener));
	}
}
