/*
 * Registers TweenAlpha for Lua by that name, with no constructor or members, parented to
 * UITweener.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_TweenAlpha : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenAlpha");
		createTypeMetatable(l,null, typeof(TweenAlpha),typeof(UITweener));
	}
}
