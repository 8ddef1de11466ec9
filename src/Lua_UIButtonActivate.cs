/*
 * Registers UIButtonActivate for Lua by that name, with no constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIButtonActivate : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIButtonActivate");
		createTypeMetatable(l,null, typeof(UIButtonActivate),typeof(UnityEngine.MonoBehaviour));
	}
}
