/*
 * Registers UIInputOnGUI for Lua by that name, without constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIInputOnGUI : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIInputOnGUI");
		createTypeMetatable(l,null, typeof(UIInputOnGUI),typeof(UnityEngine.MonoBehaviour));
	}
}
