/*
 * Registers TweenVolume for Lua by that name, without constructor or members, parented to
 * UITweener.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_TweenVolume : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"TweenVolume");
		createTypeMetatable(l,null, typeof(TweenVolume),typeof(UITweener));
	}
}
