/*
 * Registers UIWidget with Lua as a type with no members of its own, whose parent is UIRect.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIWidget : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIWidget");
		createTypeMetatable(l,null, typeof(UIWidget),typeof(UIRect));
	}
}
