/*
 * Registers UIDragResize for Lua by that name, with no constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIDragResize : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIDragResize");
		createTypeMetatable(l,null, typeof(UIDragResize),typeof(UnityEngine.MonoBehaviour));
	}
}
