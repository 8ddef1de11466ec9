/*
 * Registers UIDragDropContainer for Lua by that name, with no constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIDragDropContainer : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIDragDropContainer");
		createTypeMetatable(l,null, typeof(UIDragDropContainer),typeof(UnityEngine.MonoBehaviour));
	}
}
