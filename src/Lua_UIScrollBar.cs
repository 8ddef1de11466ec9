/*
 * Registers UIScrollBar for Lua by that name, with no constructor or members, parented to
 * UISlider.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIScrollBar : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIScrollBar");
		createTypeMetatable(l,null, typeof(UIScrollBar),typeof(UISlider));
	}
}
