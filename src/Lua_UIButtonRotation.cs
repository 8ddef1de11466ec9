/*
 * Registers UIButtonRotation for Lua by that name, with no constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIButtonRotation : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIButtonRotation");
		createTypeMetatable(l,null, typeof(UIButtonRotation),typeof(UnityEngine.MonoBehaviour));
	}
}
