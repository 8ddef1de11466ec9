/*
 * Registers UICenterOnChild for Lua by that name, with no constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UICenterOnChild : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UICenterOnChild");
		createTypeMetatable(l,null, typeof(UICenterOnChild),typeof(UnityEngine.MonoBehaviour));
	}
}
