/*
 * Registers List<SFSUser> for Lua as System.Collections.Generic.List_1_Sfs2X_Entities_SFSUser,
 * adding no constructor, members or parent type.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_System_Collections_Generic_List_1_Sfs2X_Entities_SFSUser : LuaObject {

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"System.Collections.Generic.List_1_Sfs2X_Entities_SFSUser");
		createTypeMetatable(l,null, typeof(System.Collections.Generic.List<Sfs2X.Entities.SFSUser>));
	}
}
