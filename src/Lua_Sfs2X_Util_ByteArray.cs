/*
 * Exposes ByteArray to Lua as SFSByteArray: a constructor chosen by argument count, read-only
 * Bytes and Length properties, and a Position property that Lua can both read and assign.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_Sfs2X_Util_ByteArray : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			Sfs2X.Util.ByteArray o;
			// argc includes the class table at index 1, so argc 1 means no arguments and argc 2
			// means a byte array at index 2; any other count reports New object failed.
			int argc=LuaDLL.lua_gettop(l);
			if(argc==1) {
				o=new Sfs2X.Util.ByteArray();
			}
			else if(argc==2) {
				byte[] a1;
				checkType(l,2,out a1);
				o=new Sfs2X.Util.ByteArray(a1);
			}
			else return error(l,"New object failed.");
			// Two results go back, true as a success flag and then the object; the getters below
			// follow the same pattern.
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Bytes(IntPtr l) {
		try {
			Sfs2X.Util.ByteArray self=(Sfs2X.Util.ByteArray)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Bytes);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Length(IntPtr l) {
		try {
			Sfs2X.Util.ByteArray self=(Sfs2X.Util.ByteArray)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Length);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Position(IntPtr l) {
		try {
			Sfs2X.Util.ByteArray self=(Sfs2X.Util.ByteArray)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Position);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_Position(IntPtr l) {
		try {
			Sfs2X.Util.ByteArray self=(Sfs2X.Util.ByteArray)checkSelf(l);
			int v;
			// The new position is read from index 2 as an int, and only the success flag is
			// returned because an assignment gives Lua no value.
			checkType(l,2,out v);
			self.Position=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"SFSByteArray");
		// A null setter leaves Bytes and Length with no assignment path from Lua.
		addMember(l,"Bytes",get_Bytes,null,true);
		addMember(l,"Length",get_Length,null,true);
		addMember(l,"Position",get_Position,set_Position,true);
		createTypeMetatable(l,constructor, typeof(Sfs2X.Util.ByteArray));
	}
}
