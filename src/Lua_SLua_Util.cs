/*
 * Exposes static helpers of SLua.Util to Lua. Every wrapper reads its arguments from index 1
 * because none takes a self, and DataPath is a read-only static property.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_SLua_Util : LuaObject {
	/// <summary>
	/// Takes a GameObject at index 1 and a string at index 2, and returns true plus Child's result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Child_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			var ret=SLua.Util.Child(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Reads the Lua number at index 1 as a long and returns true plus ConvertBytes' result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ConvertBytes_s(IntPtr l) {
		try {
			long a1;
			checkType(l,1,out a1);
			var ret=SLua.Util.ConvertBytes(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int PlatformName_s(IntPtr l) {
		try {
			var ret=SLua.Util.PlatformName();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Passes the string at index 1 to md5file and returns true plus its result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int md5file_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var ret=SLua.Util.md5file(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Takes a GameObject, a string and, through checkDelegate, a System.Action from indices 1 to
	/// 3. It returns BindLuaFile's result after true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int BindLuaFile_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			System.Action a3;
			checkDelegate(l,3,out a3);
			var ret=SLua.Util.BindLuaFile(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_DataPath(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,SLua.Util.DataPath);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"SLua.Util");
		addMember(l,Child_s);
		addMember(l,ConvertBytes_s);
		addMember(l,PlatformName_s);
		addMember(l,md5file_s);
		addMember(l,BindLuaFile_s);
		// With no setter and a false flag, DataPath can be read from the type table but not
		// assigned from Lua.
		addMember(l,"DataPath",get_DataPath,null,false);
		createTypeMetatable(l,null, typeof(SLua.Util));
	}
}
