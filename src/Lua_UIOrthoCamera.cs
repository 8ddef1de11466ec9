/*
 * Registers UIOrthoCamera with Lua with no own members, inheriting MonoBehaviour's.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIOrthoCamera : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIOrthoCamera");
		createTypeMetatable(l,null, typeof(UIOrthoCamera),typeof(UnityEngine.MonoBehaviour));
	}
}
