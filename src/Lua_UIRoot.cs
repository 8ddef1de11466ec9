/*
 * Registers UIRoot for Lua by that name, with no constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIRoot : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIRoot");
		createTypeMetatable(l,null, typeof(UIRoot),typeof(UnityEngine.MonoBehaviour));
	}
}
