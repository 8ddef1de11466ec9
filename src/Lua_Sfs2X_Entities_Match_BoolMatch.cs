/*
 * Exposes BoolMatch to Lua under the name "SFSBoolMatch". It provides a one-string constructor,
 * the static EQUALS and NOT_EQUALS values, and read-only Symbol and Type properties on an
 * instance.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_Sfs2X_Entities_Match_BoolMatch : LuaObject {
	/// <summary>
	/// The single string at index 2 is passed straight to the BoolMatch constructor. A missing or
	/// non-string argument fails in checkType and is reported through error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			Sfs2X.Entities.Match.BoolMatch o;
			string a1;
			checkType(l,2,out a1);
			o=new Sfs2X.Entities.Match.BoolMatch(a1);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Reads a static field, so no receiver is checked and index 1 is never touched.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_EQUALS(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,Sfs2X.Entities.Match.BoolMatch.EQUALS);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_NOT_EQUALS(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,Sfs2X.Entities.Match.BoolMatch.NOT_EQUALS);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Symbol(IntPtr l) {
		try {
			Sfs2X.Entities.Match.BoolMatch self=(Sfs2X.Entities.Match.BoolMatch)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Symbol);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Type(IntPtr l) {
		try {
			Sfs2X.Entities.Match.BoolMatch self=(Sfs2X.Entities.Match.BoolMatch)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Type);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The last addMember flag is false for EQUALS and NOT_EQUALS, which read static fields without
	/// a receiver, and true for Symbol and Type, which read from an instance. The null setter
	/// leaves all four read-only.
	/// </summary>
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"SFSBoolMatch");
		addMember(l,"EQUALS",get_EQUALS,null,false);
		addMember(l,"NOT_EQUALS",get_NOT_EQUALS,null,false);
		addMember(l,"Symbol",get_Symbol,null,true);
		addMember(l,"Type",get_Type,null,true);
		createTypeMetatable(l,constructor, typeof(Sfs2X.Entities.Match.BoolMatch));
	}
}
