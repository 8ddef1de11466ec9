/*
 * Registers UIButtonTexture for Lua by that name, with no constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIButtonTexture : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIButtonTexture");
		createTypeMetatable(l,null, typeof(UIButtonTexture),typeof(UnityEngine.MonoBehaviour));
	}
}
