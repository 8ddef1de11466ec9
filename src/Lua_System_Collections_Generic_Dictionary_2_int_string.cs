/*
 * Registers Dictionary<int,string> for Lua as System.Collections.Generic.Dictionary_2_int_string,
 * with no constructor, members or parent type.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_System_Collections_Generic_Dictionary_2_int_string : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"System.Collections.Generic.Dictionary_2_int_string");
		createTypeMetatable(l,null, typeof(System.Collections.Generic.Dictionary<int,string>));
	}
}
