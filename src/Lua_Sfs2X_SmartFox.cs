/*
 * Exposes SmartFox to Lua with only a Send method and no constructor registered.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_Sfs2X_SmartFox : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Send(IntPtr l) {
		try {
			// Self comes from index 1 and the request from index 2; only the true flag is
			// returned, never a value from Send.
			Sfs2X.SmartFox self=(Sfs2X.SmartFox)checkSelf(l);
			Sfs2X.Requests.BaseRequest a1;
			checkType(l,2,out a1);
			self.Send(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"SmartFox");
		addMember(l,Send);
		createTypeMetatable(l,null, typeof(Sfs2X.SmartFox));
	}
}
