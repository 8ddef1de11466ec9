/*
 * Registers TweenWidth for Lua by that name, with no constructor or members, parented to
 * UITweener.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_TweenWidth : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenWidth");
		createTypeMetatable(l,null, typeof(TweenWidth),typeof(UITweener));
	}
}
