/*
 * Registers SpringPanel for Lua by that name, with no constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_SpringPanel : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"SpringPanel");
		createTypeMetatable(l,null, typeof(SpringPanel),typeof(UnityEngine.MonoBehaviour));
	}
}
