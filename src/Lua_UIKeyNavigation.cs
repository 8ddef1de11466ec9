/*
 * Registers UIKeyNavigation for Lua by that name, without constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIKeyNavigation : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIKeyNavigation");
		createTypeMetatable(l,null, typeof(UIKeyNavigation),typeof(UnityEngine.MonoBehaviour));
	}
}
