/*
 * Registers UISpriteData for Lua by that name, with no constructor, members or parent.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UISpriteData : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UISpriteData");
		createTypeMetatable(l,null, typeof(UISpriteData));
	}
}
