/*
 * Registers Hashtable for Lua as System.Collections.Hashtable, with no constructor, members or
 * parent type.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_System_Collections_Hashtable : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"System.Collections.Hashtable");
		createTypeMetatable(l,null, typeof(System.Collections.Hashtable));
	}
}
