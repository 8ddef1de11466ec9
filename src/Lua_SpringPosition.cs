/*
 * Registers SpringPosition for Lua by that name, without constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_SpringPosition : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"SpringPosition");
		createTypeMetatable(l,null, typeof(SpringPosition),typeof(UnityEngine.MonoBehaviour));
	}
}
