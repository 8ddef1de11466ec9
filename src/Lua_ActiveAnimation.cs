/*
 * Registers ActiveAnimation with Lua as a MonoBehaviour subtype with no members of its own.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_ActiveAnimation : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"ActiveAnimation");
		createTypeMetatable(l,null, typeof(ActiveAnimation),typeof(UnityEngine.MonoBehaviour));
	}
}
