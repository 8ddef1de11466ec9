/*
 * Registers UISnapshotPoint for Lua by that name, with no constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UISnapshotPoint : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UISnapshotPoint");
		createTypeMetatable(l,null, typeof(UISnapshotPoint),typeof(UnityEngine.MonoBehaviour));
	}
}
