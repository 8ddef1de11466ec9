/*
 * Registers TweenColorMat for Lua by that name, without constructor or members, parented to
 * UITweener.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_TweenColorMat : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenColorMat");
		createTypeMetatable(l,null, typeof(TweenColorMat),typeof(UITweener));
	}
}
