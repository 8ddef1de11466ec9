/*
 * Registers AnimatedWidget with Lua as a MonoBehaviour subtype with no members of its own.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_AnimatedWidget : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"AnimatedWidget");
		createTypeMetatable(l,null, typeof(AnimatedWidget),typeof(UnityEngine.MonoBehaviour));
	}
}
