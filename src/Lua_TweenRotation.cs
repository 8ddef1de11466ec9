/*
 * Registers TweenRotation for Lua by that name, without constructor or members, parented to
 * UITweener.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_TweenRotation : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenRotation");
		createTypeMetatable(l,null, typeof(TweenRotation),typeof(UITweener));
	}
}
