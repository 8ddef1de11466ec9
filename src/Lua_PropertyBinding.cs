/*
 * Registers PropertyBinding with Lua as a MonoBehaviour subtype with no members of its own.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_PropertyBinding : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"PropertyBinding");
		createTypeMetatable(l,null, typeof(PropertyBinding),typeof(UnityEngine.MonoBehaviour));
	}
}
