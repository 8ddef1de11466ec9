/*
 * Registers UIViewportItem with Lua as a type with no members of its own, whose parent is
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIViewportItem : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIViewportItem");
		createTypeMetatable(l,null, typeof(UIViewportItem),typeof(UnityEngine.MonoBehaviour));
	}
}
