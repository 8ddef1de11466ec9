/*
 * Registers PropertyReference with Lua as a bare type, with no members or constructor.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_PropertyReference : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"PropertyReference");
		createTypeMetatable(l,null, typeof(PropertyReference));
	}
}
