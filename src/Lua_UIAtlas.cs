/*
 * Registers UIAtlas for Lua by that name, without constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIAtlas : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIAtlas");
		createTypeMetatable(l,null, typeof(UIAtlas),typeof(UnityEngine.MonoBehaviour));
	}
}
