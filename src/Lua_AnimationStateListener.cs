/*
 * Exposes AnimationStateListener to Lua through SLua: one static lookup, the five animator state
 * callbacks as instance methods, and five read-write slots that hold Lua functions. Every wrapper
 * follows the same stack protocol. It pushes true and then any result, and returns how many values
 * it pushed; on an exception it returns whatever error(l, e) reports instead. Instance wrappers
 * take self from stack index 1 through checkSelf, so their arguments start at index 2, while the
 * static wrapper reads from index 1. reg must run against the Lua state before any of these
 * wrappers can be reached.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_AnimationStateListener : LuaObject {
	/// <summary>
	/// Static, so the Animator is read from index 1; returns two values, true and whatever
	/// AnimationStateListener.GetBehaviours yields for it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetBehaviours_s(IntPtr l) {
		try {
			UnityEngine.Animator a1;
			checkType(l,1,out a1);
			var ret=AnimationStateListener.GetBehaviours(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Lets Lua call the callback directly. It reads the Animator from index 2, the
	/// AnimatorStateInfo from index 3 with checkValueType because it is a struct, and an int from
	/// index 4, matching Unity's StateMachineBehaviour callback signature. Only true is pushed, so
	/// the count is 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnStateEnter(IntPtr l) {
		try {
			AnimationStateListener self=(AnimationStateListener)checkSelf(l);
			UnityEngine.Animator a1;
			checkType(l,2,out a1);
			UnityEngine.AnimatorStateInfo a2;
			checkValueType(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			self.OnStateEnter(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same argument layout and single return value as OnStateEnter, forwarding to OnStateUpdate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnStateUpdate(IntPtr l) {
		try {
			AnimationStateListener self=(AnimationStateListener)checkSelf(l);
			UnityEngine.Animator a1;
			checkType(l,2,out a1);
			UnityEngine.AnimatorStateInfo a2;
			checkValueType(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			self.OnStateUpdate(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same argument layout and single return value as OnStateEnter, forwarding to OnStateExit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnStateExit(IntPtr l) {
		try {
			AnimationStateListener self=(AnimationStateListener)checkSelf(l);
			UnityEngine.Animator a1;
			checkType(l,2,out a1);
			UnityEngine.AnimatorStateInfo a2;
			checkValueType(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			self.OnStateExit(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same argument layout and single return value as OnStateEnter, forwarding to OnStateMove.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnStateMove(IntPtr l) {
		try {
			AnimationStateListener self=(AnimationStateListener)checkSelf(l);
			UnityEngine.Animator a1;
			checkType(l,2,out a1);
			UnityEngine.AnimatorStateInfo a2;
			checkValueType(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			self.OnStateMove(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same argument layout and single return value as OnStateEnter, forwarding to OnStateIK.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnStateIK(IntPtr l) {
		try {
			AnimationStateListener self=(AnimationStateListener)checkSelf(l);
			UnityEngine.Animator a1;
			checkType(l,2,out a1);
			UnityEngine.AnimatorStateInfo a2;
			checkValueType(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			self.OnStateIK(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Returns true plus the LuaFunction currently stored in OnEnter, so Lua can read back the
	/// handler it assigned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_OnEnter(IntPtr l) {
		try {
			AnimationStateListener self=(AnimationStateListener)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.OnEnter);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// checkType converts the value at index 2 to an SLua.LuaFunction, which then replaces the
	/// stored OnEnter handler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_OnEnter(IntPtr l) {
		try {
			AnimationStateListener self=(AnimationStateListener)checkSelf(l);
			SLua.LuaFunction v;
			checkType(l,2,out v);
			self.OnEnter=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same pattern as get_OnEnter, reading the OnExit slot.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_OnExit(IntPtr l) {
		try {
			AnimationStateListener self=(AnimationStateListener)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.OnExit);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same pattern as set_OnEnter, replacing the OnExit slot.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_OnExit(IntPtr l) {
		try {
			AnimationStateListener self=(AnimationStateListener)checkSelf(l);
			SLua.LuaFunction v;
			checkType(l,2,out v);
			self.OnExit=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same pattern as get_OnEnter, reading the OnUpdate slot.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_OnUpdate(IntPtr l) {
		try {
			AnimationStateListener self=(AnimationStateListener)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.OnUpdate);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same pattern as set_OnEnter, replacing the OnUpdate slot.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_OnUpdate(IntPtr l) {
		try {
			AnimationStateListener self=(AnimationStateListener)checkSelf(l);
			SLua.LuaFunction v;
			checkType(l,2,out v);
			self.OnUpdate=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same pattern as get_OnEnter, reading the OnMove slot.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_OnMove(IntPtr l) {
		try {
			AnimationStateListener self=(AnimationStateListener)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.OnMove);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same pattern as set_OnEnter, replacing the OnMove slot.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_OnMove(IntPtr l) {
		try {
			AnimationStateListener self=(AnimationStateListener)checkSelf(l);
			SLua.LuaFunction v;
			checkType(l,2,out v);
			self.OnMove=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same pattern as get_OnEnter, reading the OnIk slot.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_OnIk(IntPtr l) {
		try {
			AnimationStateListener self=(AnimationStateListener)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.OnIk);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same pattern as set_OnEnter, replacing the OnIk slot.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_OnIk(IntPtr l) {
		try {
			AnimationStateListener self=(AnimationStateListener)checkSelf(l);
			SLua.LuaFunction v;
			checkType(l,2,out v);
			self.OnIk=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Methods are registered under their delegate names. The trailing true marks the five handler
	/// slots as instance properties, and the StateMachineBehaviour base lets Lua reach inherited
	/// members too.
	/// </summary>
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"AnimationStateListener");
		addMember(l,GetBehaviours_s);
		addMember(l,OnStateEnter);
		addMember(l,OnStateUpdate);
		addMember(l,OnStateExit);
		addMember(l,OnStateMove);
		addMember(l,OnStateIK);
		addMember(l,"OnEnter",get_OnEnter,set_OnEnter,true);
		addMember(l,"OnExit",get_OnExit,set_OnExit,true);
		addMember(l,"OnUpdate",get_OnUpdate,set_OnUpdate,true);
		addMember(l,"OnMove",get_OnMove,set_OnMove,true);
		addMember(l,"OnIk",get_OnIk,set_OnIk,true);
		createTypeMetatable(l,null, typeof(AnimationStateListener),typeof(UnityEngine.StateMachineBehaviour));
	}
}
