/*
 * Registers UIPlayAnimation for Lua by that name, with no constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIPlayAnimation : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIPlayAnimation");
		createTypeMetatable(l,null, typeof(UIPlayAnimation),typeof(UnityEngine.MonoBehaviour));
	}
}
