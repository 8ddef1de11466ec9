/*
 * Registers UIDragDropRoot for Lua by that name, with no constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIDragDropRoot : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIDragDropRoot");
		createTypeMetatable(l,null, typeof(UIDragDropRoot),typeof(UnityEngine.MonoBehaviour));
	}
}
