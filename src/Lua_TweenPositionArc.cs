/*
 * Registers TweenPositionArc for Lua by that name, with no constructor or members, parented to
 * UITweener.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_TweenPositionArc : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenPositionArc");
		createTypeMetatable(l,null, typeof(TweenPositionArc),typeof(UITweener));
	}
}
