/*
 * Registers TweenColor for Lua by that name, with no constructor or members, parented to
 * UITweener.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_TweenColor : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenColor");
		createTypeMetatable(l,null, typeof(TweenColor),typeof(UITweener));
	}
}
