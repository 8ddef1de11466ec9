/*
 * Registers UIPlaySound for Lua by that name, without constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIPlaySound : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIPlaySound");
		createTypeMetatable(l,null, typeof(UIPlaySound),typeof(UnityEngine.MonoBehaviour));
	}
}
