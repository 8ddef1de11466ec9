/*
 * Registers UISlider for Lua by that name, without constructor or members, under UIProgressBar.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UISlider : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UISlider");
		createTypeMetatable(l,null, typeof(UISlider),typeof(UIProgressBar));
	}
}
