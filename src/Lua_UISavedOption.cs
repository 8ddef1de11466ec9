/*
 * Registers UISavedOption for Lua by that name, without constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UISavedOption : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UISavedOption");
		createTypeMetatable(l,null, typeof(UISavedOption),typeof(UnityEngine.MonoBehaviour));
	}
}
