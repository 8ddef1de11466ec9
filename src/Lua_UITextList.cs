/*
 * Registers UITextList for Lua by that name, with no constructor or members, parented to
 * MonoBehaviour.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UITextList : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UITextList");
		createTypeMetatable(l,null, typeof(UITextList),typeof(UnityEngine.MonoBehaviour));
	}
}
