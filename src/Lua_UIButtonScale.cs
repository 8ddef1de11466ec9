/*
 * Registers UIButtonScale for Lua by that name, without constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIButtonScale : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIButtonScale");
		createTypeMetatable(l,null, typeof(UIButtonScale),typeof(UnityEngine.MonoBehaviour));
	}
}
