/*
 * Registers UIFont for Lua by that name, without constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIFont : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIFont");
		createTypeMetatable(l,null, typeof(UIFont),typeof(UnityEngine.MonoBehaviour));
	}
}
