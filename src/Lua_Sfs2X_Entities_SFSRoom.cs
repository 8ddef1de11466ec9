/*
 * Gives Lua read access to SFSRoom instances under the name "SFSRoom". Unlike the other bindings
 * it registers no constructor, so Lua can only work with rooms passed to it from C#. Variable
 * lookups take a name string at index 2. The rest are read-only property getters that push true
 * and the property value. Every call casts the receiver with checkSelf, so passing anything other
 * than an SFSRoom ends in error.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_Sfs2X_Entities_SFSRoom : LuaObject {
	/// <summary>
	/// Looks up one room variable by the name at index 2 and pushes whatever GetVariable returns.
	/// ContainsVariable can test the name first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetVariable(IntPtr l) {
		try {
			Sfs2X.Entities.SFSRoom self=(Sfs2X.Entities.SFSRoom)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			var ret=self.GetVariable(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Pushes the whole collection from GetVariables as a single value after the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetVariables(IntPtr l) {
		try {
			Sfs2X.Entities.SFSRoom self=(Sfs2X.Entities.SFSRoom)checkSelf(l);
			var ret=self.GetVariables();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Returns the flag and whether a variable with the name at index 2 exists.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ContainsVariable(IntPtr l) {
		try {
			Sfs2X.Entities.SFSRoom self=(Sfs2X.Entities.SFSRoom)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			var ret=self.ContainsVariable(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Property getters read no arguments beyond the receiver and always return 2 on success.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Id(IntPtr l) {
		try {
			Sfs2X.Entities.SFSRoom self=(Sfs2X.Entities.SFSRoom)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Id);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Name(IntPtr l) {
		try {
			Sfs2X.Entities.SFSRoom self=(Sfs2X.Entities.SFSRoom)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Name);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_GroupId(IntPtr l) {
		try {
			Sfs2X.Entities.SFSRoom self=(Sfs2X.Entities.SFSRoom)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.GroupId);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_IsGame(IntPtr l) {
		try {
			Sfs2X.Entities.SFSRoom self=(Sfs2X.Entities.SFSRoom)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsGame);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_IsPrivate(IntPtr l) {
		try {
			Sfs2X.Entities.SFSRoom self=(Sfs2X.Entities.SFSRoom)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsPrivate);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_IsJoined(IntPtr l) {
		try {
			Sfs2X.Entities.SFSRoom self=(Sfs2X.Entities.SFSRoom)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsJoined);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_MaxUsers(IntPtr l) {
		try {
			Sfs2X.Entities.SFSRoom self=(Sfs2X.Entities.SFSRoom)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.MaxUsers);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_UserCount(IntPtr l) {
		try {
			Sfs2X.Entities.SFSRoom self=(Sfs2X.Entities.SFSRoom)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.UserCount);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// UserList is pushed as one collection value, so the count stays 2 however many users it
	/// holds.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_UserList(IntPtr l) {
		try {
			Sfs2X.Entities.SFSRoom self=(Sfs2X.Entities.SFSRoom)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.UserList);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Passing null instead of a constructor to createTypeMetatable leaves Lua with no way to
	/// create rooms. The three methods are added under their own names, and the nine properties get
	/// a null setter and the instance flag true, which makes them read-only.
	/// </summary>
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"SFSRoom");
		addMember(l,GetVariable);
		addMember(l,GetVariables);
		addMember(l,ContainsVariable);
		addMember(l,"Id",get_Id,null,true);
		addMember(l,"Name",get_Name,null,true);
		addMember(l,"GroupId",get_GroupId,null,true);
		addMember(l,"IsGame",get_IsGame,null,true);
		addMember(l,"IsPrivate",get_IsPrivate,null,true);
		addMember(l,"IsJoined",get_IsJoined,null,true);
		addMember(l,"MaxUsers",get_MaxUsers,null,true);
		addMember(l,"UserCount",get_UserCount,null,true);
		addMember(l,"UserList",get_UserList,null,true);
		createTypeMetatable(l,null, typeof(Sfs2X.Entities.SFSRoom));
	}
}
