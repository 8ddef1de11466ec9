/*
 * Registers UIToggledComponents with Lua as a type with no members of its own, whose parent is
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIToggledComponents : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIToggledComponents");
		createTypeMetatable(l,null, typeof(UIToggledComponents),typeof(UnityEngine.MonoBehaviour));
	}
}
