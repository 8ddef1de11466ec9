/*
 * Registers UIDragDropItem for Lua by that name, without constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIDragDropItem : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIDragDropItem");
		createTypeMetatable(l,null, typeof(UIDragDropItem),typeof(UnityEngine.MonoBehaviour));
	}
}
