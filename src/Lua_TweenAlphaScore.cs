/*
 * Registers TweenAlphaScore for Lua by that name, without constructor or members, parented to
 * UITweener.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_TweenAlphaScore : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenAlphaScore");
		createTypeMetatable(l,null, typeof(TweenAlphaScore),typeof(UITweener));
	}
}
