/*
 * Registers UITooltip with Lua as a type with no members of its own, whose parent is
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UITooltip : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UITooltip");
		createTypeMetatable(l,null, typeof(UITooltip),typeof(UnityEngine.MonoBehaviour));
	}
}
