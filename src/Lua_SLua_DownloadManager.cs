/*
 * Makes SLua.DownloadManager callable from Lua using the same pattern. Instance wrappers get self
 * from slot 1 and read arguments from slot 2 onward, then push true, then any result, and return
 * how many values they pushed. Install is read statically and CurrGroup through the instance. reg
 * links the metatable to SLua.NotiObject as base type.
 */
using System;
using SLua;
using UnityEngine.Scripting;


[PreserveAttribute]
public class Lua_SLua_DownloadManager : LuaObject {

	static LuaCSFunction CheckExtractResource_s = new LuaCSFunction(Lua_SLua_DownloadManager.CheckExtractResource);
	static LuaCSFunction GetResourceUrl_s = new LuaCSFunction(Lua_SLua_DownloadManager.GetResourceUrl);
	static LuaCSFunction get_Install_s = new LuaCSFunction(Lua_SLua_DownloadManager.get_Install);
	static LuaCSFunction get_CurrGroup_s = new LuaCSFunction(Lua_SLua_DownloadManager.get_CurrGroup);
	

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[PreserveAttribute]
	static public int CheckExtractResource(IntPtr l) {
		// Reads a string from slot 2 and a boolean from slot 3. Nothing but the true flag is
		// returned.
		try {
			SLua.DownloadManager self=(SLua.DownloadManager)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			System.Boolean a2;
			checkType(l,3,out a2);
			self.CheckExtractResource(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[PreserveAttribute]
	static public int GetResourceUrl(IntPtr l) {
		// The Uri result is pushed as one value after true.
		try {
			SLua.DownloadManager self=(SLua.DownloadManager)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			System.Uri ret=self.GetResourceUrl(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[PreserveAttribute]
	static public int get_Install(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,SLua.DownloadManager.Install);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[PreserveAttribute]
	static public int get_CurrGroup(IntPtr l) {
		try {
			SLua.DownloadManager self=(SLua.DownloadManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.CurrGroup);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[PreserveAttribute]
	static public void reg(IntPtr l) {
		getTypeTable(l,"SLua.DownloadManager");
		addMember(l,CheckExtractResource_s);
		addMember(l,GetResourceUrl_s);
		addMember(l,"Install",get_Install_s,null,false);
		// CurrGroup is registered with a null setter, so Lua gets no write wrapper for it. Its
		// true flag marks it as an instance member, unlike the static Install above.
		addMember(l,"CurrGroup",get_CurrGroup_s,null,true);
		createTypeMetatable(l,null, typeof(SLua.DownloadManager),typeof(SLua.NotiObject));
	}
}
