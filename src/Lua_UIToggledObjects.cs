/*
 * Registers UIToggledObjects with Lua as a type with no members of its own, whose parent is
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIToggledObjects : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIToggledObjects");
		createTypeMetatable(l,null, typeof(UIToggledObjects),typeof(UnityEngine.MonoBehaviour));
	}
}
