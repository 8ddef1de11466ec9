/*
 * Registers AnimatedAlpha with Lua as a MonoBehaviour subtype with no members of its own.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_AnimatedAlpha : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"AnimatedAlpha");
		createTypeMetatable(l,null, typeof(AnimatedAlpha),typeof(UnityEngine.MonoBehaviour));
	}
}
