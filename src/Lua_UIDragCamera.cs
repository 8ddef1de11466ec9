/*
 * Registers UIDragCamera for Lua by that name, without constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIDragCamera : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIDragCamera");
		createTypeMetatable(l,null, typeof(UIDragCamera),typeof(UnityEngine.MonoBehaviour));
	}
}
