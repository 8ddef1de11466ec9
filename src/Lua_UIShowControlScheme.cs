/*
 * Registers UIShowControlScheme for Lua by that name, with no constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIShowControlScheme : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIShowControlScheme");
		createTypeMetatable(l,null, typeof(UIShowControlScheme),typeof(UnityEngine.MonoBehaviour));
	}
}
