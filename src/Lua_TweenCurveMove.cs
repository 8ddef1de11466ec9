/*
 * Registers TweenCurveMove for Lua by that name, with no constructor or members, parented to
 * UITweener.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_TweenCurveMove : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenCurveMove");
		createTypeMetatable(l,null, typeof(TweenCurveMove),typeof(UITweener));
	}
}
