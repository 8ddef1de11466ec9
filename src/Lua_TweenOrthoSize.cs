/*
 * Registers TweenOrthoSize for Lua by that name, without constructor or members, parented to
 * UITweener.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_TweenOrthoSize : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenOrthoSize");
		createTypeMetatable(l,null, typeof(TweenOrthoSize),typeof(UITweener));
	}
}
