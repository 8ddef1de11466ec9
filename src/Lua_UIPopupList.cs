/*
 * Registers UIPopupList for Lua by that name, without constructor or members, parented to
 * UIWidgetContainer.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIPopupList : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIPopupList");
		createTypeMetatable(l,null, typeof(UIPopupList),typeof(UIWidgetContainer));
	}
}
