/*
 * Registers UIDraggableCamera for Lua by that name, with no constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIDraggableCamera : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIDraggableCamera");
		createTypeMetatable(l,null, typeof(UIDraggableCamera),typeof(UnityEngine.MonoBehaviour));
	}
}
