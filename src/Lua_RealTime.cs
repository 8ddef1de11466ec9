/*
 * Registers RealTime with Lua as a MonoBehaviour subtype, adding no members of its own.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_RealTime : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"RealTime");
		createTypeMetatable(l,null, typeof(RealTime),typeof(UnityEngine.MonoBehaviour));
	}
}
