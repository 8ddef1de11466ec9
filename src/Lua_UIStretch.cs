/*
 * Registers UIStretch for Lua by that name, with no constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIStretch : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIStretch");
		createTypeMetatable(l,null, typeof(UIStretch),typeof(UnityEngine.MonoBehaviour));
	}
}
