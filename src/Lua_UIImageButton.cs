/*
 * Registers UIImageButton for Lua by that name, with no constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIImageButton : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIImageButton");
		createTypeMetatable(l,null, typeof(UIImageButton),typeof(UnityEngine.MonoBehaviour));
	}
}
