/*
 * Registers TweenPointRuning for Lua by that name, with no constructor or members, parented to
 * UITweener.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_TweenPointRuning : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenPointRuning");
		createTypeMetatable(l,null, typeof(TweenPointRuning),typeof(UITweener));
	}
}
