/*
 * Exposes SLua.NetworkManager to Lua. It covers query methods for connection, room and player
 * data, connect and reconnect commands, four log-level message handlers, two writable status
 * flags, and read-only Install, SelfLogined and SelfName properties. Methods with results push
 * true and then the value and return 2, while commands push only true and return 1. An exception
 * is turned into a Lua error by error(l, e). Instance wrappers take the manager from index 1 via
 * checkSelf; only Install can be reached without an instance.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_SLua_NetworkManager : LuaObject {
	/// <summary>
	/// Takes no arguments beyond self and returns two values, true and GetSmartFox's result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetSmartFox(IntPtr l) {
		try {
			SLua.NetworkManager self=(SLua.NetworkManager)checkSelf(l);
			var ret=self.GetSmartFox();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same shape as GetSmartFox, returning GetLastJoinRoom's result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetLastJoinRoom(IntPtr l) {
		try {
			SLua.NetworkManager self=(SLua.NetworkManager)checkSelf(l);
			var ret=self.GetLastJoinRoom();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same shape, pushing IsUseGold's result as it is.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int IsUseGold(IntPtr l) {
		try {
			SLua.NetworkManager self=(SLua.NetworkManager)checkSelf(l);
			var ret=self.IsUseGold();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes a single string from index 2; GetRoomVariable, by contrast, also takes an
	/// Sfs2X.Entities.SFSRoom before the string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetRoomVariableCurr(IntPtr l) {
		try {
			SLua.NetworkManager self=(SLua.NetworkManager)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			var ret=self.GetRoomVariableCurr(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The SFSRoom comes from index 2 and the string from index 3, so Lua must pass an SFSRoom
	/// object it obtained from C# code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetRoomVariable(IntPtr l) {
		try {
			SLua.NetworkManager self=(SLua.NetworkManager)checkSelf(l);
			Sfs2X.Entities.SFSRoom a1;
			checkType(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			var ret=self.GetRoomVariable(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same no-argument shape, returning GetMainCode's result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetMainCode(IntPtr l) {
		try {
			SLua.NetworkManager self=(SLua.NetworkManager)checkSelf(l);
			var ret=self.GetMainCode();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same no-argument shape, returning GetSystemData's result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetSystemData(IntPtr l) {
		try {
			SLua.NetworkManager self=(SLua.NetworkManager)checkSelf(l);
			var ret=self.GetSystemData();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same no-argument shape, returning GetSelfData's result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetSelfData(IntPtr l) {
		try {
			SLua.NetworkManager self=(SLua.NetworkManager)checkSelf(l);
			var ret=self.GetSelfData();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// A command that pushes only true, so Lua learns nothing here about whether a connection
	/// followed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int TryConnect(IntPtr l) {
		try {
			SLua.NetworkManager self=(SLua.NetworkManager)checkSelf(l);
			self.TryConnect();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same single-return command shape as TryConnect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int TryConnectAgain(IntPtr l) {
		try {
			SLua.NetworkManager self=(SLua.NetworkManager)checkSelf(l);
			self.TryConnectAgain();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Lets Lua pass an Sfs2X.Core.BaseEvent at index 2 into the handler; pushes only true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnDebugMessage(IntPtr l) {
		try {
			SLua.NetworkManager self=(SLua.NetworkManager)checkSelf(l);
			Sfs2X.Core.BaseEvent a1;
			checkType(l,2,out a1);
			self.OnDebugMessage(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same shape as OnDebugMessage, forwarding to OnInfoMessage.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnInfoMessage(IntPtr l) {
		try {
			SLua.NetworkManager self=(SLua.NetworkManager)checkSelf(l);
			Sfs2X.Core.BaseEvent a1;
			checkType(l,2,out a1);
			self.OnInfoMessage(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same shape as OnDebugMessage, forwarding to OnWarnMessage.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnWarnMessage(IntPtr l) {
		try {
			SLua.NetworkManager self=(SLua.NetworkManager)checkSelf(l);
			Sfs2X.Core.BaseEvent a1;
			checkType(l,2,out a1);
			self.OnWarnMessage(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same shape as OnDebugMessage, forwarding to OnErrorMessage.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnErrorMessage(IntPtr l) {
		try {
			SLua.NetworkManager self=(SLua.NetworkManager)checkSelf(l);
			Sfs2X.Core.BaseEvent a1;
			checkType(l,2,out a1);
			self.OnErrorMessage(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Returns true followed by IsReady as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_IsReady(IntPtr l) {
		try {
			SLua.NetworkManager self=(SLua.NetworkManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsReady);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Writes the Lua boolean at index 2 straight into IsReady; nothing else is notified from here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_IsReady(IntPtr l) {
		try {
			SLua.NetworkManager self=(SLua.NetworkManager)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.IsReady=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Returns true followed by IsConnecting as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_IsConnecting(IntPtr l) {
		try {
			SLua.NetworkManager self=(SLua.NetworkManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsConnecting);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Writes the Lua boolean at index 2 straight into IsConnecting.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_IsConnecting(IntPtr l) {
		try {
			SLua.NetworkManager self=(SLua.NetworkManager)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.IsConnecting=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Static, with no checkSelf, so it works with no instance on the stack and returns
	/// SLua.NetworkManager.Install.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Install(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,SLua.NetworkManager.Install);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Read-only: it is registered with a null setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_SelfLogined(IntPtr l) {
		try {
			SLua.NetworkManager self=(SLua.NetworkManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.SelfLogined);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Read-only: it is registered with a null setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_SelfName(IntPtr l) {
		try {
			SLua.NetworkManager self=(SLua.NetworkManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.SelfName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"SLua.NetworkManager");
		addMember(l,GetSmartFox);
		addMember(l,GetLastJoinRoom);
		addMember(l,IsUseGold);
		addMember(l,GetRoomVariableCurr);
		addMember(l,GetRoomVariable);
		addMember(l,GetMainCode);
		addMember(l,GetSystemData);
		addMember(l,GetSelfData);
		addMember(l,TryConnect);
		addMember(l,TryConnectAgain);
		addMember(l,OnDebugMessage);
		addMember(l,OnInfoMessage);
		addMember(l,OnWarnMessage);
		addMember(l,OnErrorMessage);
		// The trailing true registers IsReady and IsConnecting as instance members.
		addMember(l,"IsReady",get_IsReady,set_IsReady,true);
		addMember(l,"IsConnecting",get_IsConnecting,set_IsConnecting,true);
		// false makes Install a static member, reachable on the type table itself.
		addMember(l,"Install",get_Install,null,false);
		// A null setter makes SelfLogined and SelfName read-only from Lua.
		addMember(l,"SelfLogined",get_SelfLogined,null,true);
		addMember(l,"SelfName",get_SelfName,null,true);
		// The MonoBehaviour base exposes inherited component members as well.
		createTypeMetatable(l,null, typeof(SLua.NetworkManager),typeof(UnityEngine.MonoBehaviour));
	}
}
