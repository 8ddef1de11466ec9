/*
 * Registers UIButtonOffset for Lua by that name, without constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIButtonOffset : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIButtonOffset");
		createTypeMetatable(l,null, typeof(UIButtonOffset),typeof(UnityEngine.MonoBehaviour));
	}
}
