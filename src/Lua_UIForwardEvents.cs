/*
 * Registers UIForwardEvents for Lua by that name, with no constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIForwardEvents : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIForwardEvents");
		createTypeMetatable(l,null, typeof(UIForwardEvents),typeof(UnityEngine.MonoBehaviour));
	}
}
