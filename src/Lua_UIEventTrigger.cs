/*
 * Registers UIEventTrigger for Lua by that name, with no constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIEventTrigger : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIEventTrigger");
		createTypeMetatable(l,null, typeof(UIEventTrigger),typeof(UnityEngine.MonoBehaviour));
	}
}
