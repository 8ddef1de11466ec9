/*
 * Lets Lua call three methods of UpdateProgressRoot, and registers the type with NotiObject as its
 * parent. Each wrapper reads self from argument 1 and any value from argument 2, then calls the C#
 * method of the same name. It returns the single value true, or false and the exception message if
 * the call throws.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UpdateProgressRoot : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int UpdateProgress(IntPtr l) {
		try {
			UpdateProgressRoot self=(UpdateProgressRoot)checkSelf(l);
			double a1;
			// Argument 2 is read as a double. A value that does not convert to a number throws
			// here, and the catch turns that into a Lua error before UpdateProgress runs.
			checkType(l,2,out a1);
			self.UpdateProgress(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int HandleToNextScene(IntPtr l) {
		try {
			UpdateProgressRoot self=(UpdateProgressRoot)checkSelf(l);
			self.HandleToNextScene();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnMessage(IntPtr l) {
		try {
			UpdateProgressRoot self=(UpdateProgressRoot)checkSelf(l);
			SLua.Message a1;
			// Argument 2 must hold a Message object; anything else throws before OnMessage is
			// reached.
			checkType(l,2,out a1);
			self.OnMessage(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UpdateProgressRoot");
		addMember(l,UpdateProgress);
		addMember(l,HandleToNextScene);
		addMember(l,OnMessage);
		// The parent is NotiObject, so Lua lookups that miss here fall back to NotiObject's
		// members.
		createTypeMetatable(l,null, typeof(UpdateProgressRoot),typeof(SLua.NotiObject));
	}
}
