/*
 * Registers UI2DSpriteAnimation for Lua by that name, without constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UI2DSpriteAnimation : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UI2DSpriteAnimation");
		createTypeMetatable(l,null, typeof(UI2DSpriteAnimation),typeof(UnityEngine.MonoBehaviour));
	}
}
