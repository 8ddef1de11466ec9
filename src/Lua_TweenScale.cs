/*
 * Registers TweenScale for Lua by that name, without constructor or members, parented to
 * UITweener.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_TweenScale : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenScale");
		createTypeMetatable(l,null, typeof(TweenScale),typeof(UITweener));
	}
}
