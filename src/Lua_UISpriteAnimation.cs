/*
 * Registers UISpriteAnimation for Lua by that name, without constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UISpriteAnimation : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UISpriteAnimation");
		createTypeMetatable(l,null, typeof(UISpriteAnimation),typeof(UnityEngine.MonoBehaviour));
	}
}
