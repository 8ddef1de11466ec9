/*
 * Registers UIColorPicker for Lua by that name, with no constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIColorPicker : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIColorPicker");
		createTypeMetatable(l,null, typeof(UIColorPicker),typeof(UnityEngine.MonoBehaviour));
	}
}
