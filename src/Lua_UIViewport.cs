/*
 * Registers UIViewport with Lua as a type with no members of its own, whose parent is
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIViewport : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIViewport");
		createTypeMetatable(l,null, typeof(UIViewport),typeof(UnityEngine.MonoBehaviour));
	}
}
