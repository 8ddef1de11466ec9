/*
 * Registers UIButtonMessage for Lua by that name, with no constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIButtonMessage : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIButtonMessage");
		createTypeMetatable(l,null, typeof(UIButtonMessage),typeof(UnityEngine.MonoBehaviour));
	}
}
