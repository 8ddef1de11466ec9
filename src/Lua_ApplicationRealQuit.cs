/*
 * Exposes ApplicationRealQuit's static OnRealQuit method and static is_real_quit flag to Lua; none
 * of these wrappers reads a self object.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_ApplicationRealQuit : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnRealQuit_s(IntPtr l) {
		try {
			ApplicationRealQuit.OnRealQuit();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_is_real_quit(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,ApplicationRealQuit.is_real_quit);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_is_real_quit(IntPtr l) {
		try {
			bool v;
			// The value is read from index 2, the slot instance setters use, even though no self
			// is read.
			checkType(l,2,out v);
			ApplicationRealQuit.is_real_quit=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"ApplicationRealQuit");
		addMember(l,OnRealQuit_s);
		// The trailing false registers is_real_quit as a static member of the type table.
		addMember(l,"is_real_quit",get_is_real_quit,set_is_real_quit,false);
		createTypeMetatable(l,null, typeof(ApplicationRealQuit),typeof(UnityEngine.MonoBehaviour));
	}
}
