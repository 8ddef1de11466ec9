/*
 * Exposes UIMessageBox2 to Lua through SLua as one SetInfo method and three read/write fields.
 * Each binding takes the instance from stack slot 1 and converts any arguments from slot 2 onward.
 * It then pushes true as a leading success flag and returns how many values it pushed. The reg
 * method must run for Lua to see any of these functions, since it is what puts them in the type
 * table.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UIMessageBox2 : LuaObject {

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetInfo(IntPtr l) {
		try {
			UIMessageBox2 self=(UIMessageBox2)checkSelf(l);
			System.String a1;
			// Slot 2 is the text, and slots 3 and 4 must hold Lua functions.
			checkType(l,2,out a1);
			LuaFunction a2;
			checkType(l,3,out a2);
			LuaFunction a3;
			checkType(l,4,out a3);
			self.SetInfo(a1,a2,a3);
			// SetInfo returns nothing, so only the flag is pushed and the count is 1.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			// Failed conversions or calls become a Lua error return instead of an exception
			// crossing the native boundary.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_m_LabelInfo(IntPtr l) {
		try {
			UIMessageBox2 self=(UIMessageBox2)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_LabelInfo);
			// Getters return 2: the success flag followed by the field value.
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_m_LabelInfo(IntPtr l) {
		try {
			UIMessageBox2 self=(UIMessageBox2)checkSelf(l);
			UILabel v;
			checkType(l,2,out v);
			self.m_LabelInfo=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_onOk(IntPtr l) {
		try {
			UIMessageBox2 self=(UIMessageBox2)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.onOk);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_onOk(IntPtr l) {
		try {
			UIMessageBox2 self=(UIMessageBox2)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.onOk=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_onCel(IntPtr l) {
		try {
			UIMessageBox2 self=(UIMessageBox2)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.onCel);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_onCel(IntPtr l) {
		try {
			UIMessageBox2 self=(UIMessageBox2)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.onCel=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIMessageBox2");
		addMember(l,SetInfo);
		// The trailing true registers each property as an instance member reached through an
		// object, not the type.
		addMember(l,"m_LabelInfo",get_m_LabelInfo,set_m_LabelInfo,true);
		addMember(l,"onOk",get_onOk,set_onOk,true);
		addMember(l,"onCel",get_onCel,set_onCel,true);
		// A null constructor leaves Lua unable to create instances, and members missing here
		// resolve through the UIViewportItem metatable.
		createTypeMetatable(l,null, typeof(UIMessageBox2),typeof(UIViewportItem));
	}
}
