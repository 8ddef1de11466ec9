/*
 * Registers UIAnchor for Lua by that name, with no constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIAnchor : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIAnchor");
		createTypeMetatable(l,null, typeof(UIAnchor),typeof(UnityEngine.MonoBehaviour));
	}
}
