/*
 * Registers UISoundVolume for Lua by that name, without constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UISoundVolume : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UISoundVolume");
		createTypeMetatable(l,null, typeof(UISoundVolume),typeof(UnityEngine.MonoBehaviour));
	}
}
