/*
 * Registers UIDragObject for Lua by that name, without constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIDragObject : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIDragObject");
		createTypeMetatable(l,null, typeof(UIDragObject),typeof(UnityEngine.MonoBehaviour));
	}
}
