/*
 * Registers List<int> for Lua as System.Collections.Generic.List_1_int, with no constructor,
 * members or parent type.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_System_Collections_Generic_List_1_int : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"System.Collections.Generic.List_1_int");
		createTypeMetatable(l,null, typeof(System.Collections.Generic.List<int>));
	}
}
