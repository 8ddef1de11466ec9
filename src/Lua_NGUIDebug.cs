/*
 * Registers NGUIDebug with Lua as a MonoBehaviour subtype, adding no members of its own.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_NGUIDebug : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"NGUIDebug");
		createTypeMetatable(l,null, typeof(NGUIDebug),typeof(UnityEngine.MonoBehaviour));
	}
}
