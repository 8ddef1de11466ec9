/*
 * Registers TweenHeight for Lua by that name, with no constructor or members, parented to
 * UITweener.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_TweenHeight : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenHeight");
		createTypeMetatable(l,null, typeof(TweenHeight),typeof(UITweener));
	}
}
