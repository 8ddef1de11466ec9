/*
 * Registers UICenterOnClick for Lua by that name, without constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UICenterOnClick : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UICenterOnClick");
		createTypeMetatable(l,null, typeof(UICenterOnClick),typeof(UnityEngine.MonoBehaviour));
	}
}
