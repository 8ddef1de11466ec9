/*
 * Registers OperationCurve with Lua as a MonoBehaviour subtype with no members of its own.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_OperationCurve : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"OperationCurve");
		createTypeMetatable(l,null, typeof(OperationCurve),typeof(UnityEngine.MonoBehaviour));
	}
}
