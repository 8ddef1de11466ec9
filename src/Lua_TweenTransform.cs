/*
 * Registers TweenTransform for Lua by that name, with no constructor or members, parented to
 * UITweener.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_TweenTransform : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenTransform");
		createTypeMetatable(l,null, typeof(TweenTransform),typeof(UITweener));
	}
}
