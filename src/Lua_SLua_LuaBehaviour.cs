/*
 * Exposes SLua.LuaBehaviour's DoFile instance method to Lua, with MonoBehaviour as its base type.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_SLua_LuaBehaviour : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DoFile(IntPtr l) {
		try {
			SLua.LuaBehaviour self=(SLua.LuaBehaviour)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			System.Action a2;
			// checkDelegate turns the Lua value at index 3 into a System.Action, which DoFile
			// receives as its second argument.
			checkDelegate(l,3,out a2);
			self.DoFile(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"SLua.LuaBehaviour");
		addMember(l,DoFile);
		createTypeMetatable(l,null, typeof(SLua.LuaBehaviour),typeof(UnityEngine.MonoBehaviour));
	}
}
