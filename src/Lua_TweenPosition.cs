/*
 * Registers TweenPosition for Lua by that name, without constructor or members, parented to
 * UITweener.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_TweenPosition : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenPosition");
		createTypeMetatable(l,null, typeof(TweenPosition),typeof(UITweener));
	}
}
