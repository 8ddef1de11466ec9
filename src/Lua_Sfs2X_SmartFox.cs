using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_Sfs2X_SmartFox : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"SmartFox");
		createTypeMetatable(l,null, typeof(Sfs2X.SmartFox));
	}
}
