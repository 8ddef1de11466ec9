/*
 * Registers AnimatedColor with Lua as a MonoBehaviour subtype with no members of its own.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_AnimatedColor : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"AnimatedColor");
		createTypeMetatable(l,null, typeof(AnimatedColor),typeof(UnityEngine.MonoBehaviour));
	}
}
