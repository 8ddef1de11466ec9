/*
 * Exposes a RunningObject component's m_RunningSpeed and m_Axis fields to Lua scripts through
 * SLua. Each accessor takes the object from the Lua stack, then reads or writes the field. A read
 * returns a success flag followed by the value, and a write returns the flag alone. reg attaches
 * the four accessors to the RunningObject type table as instance members and names MonoBehaviour
 * as the parent type.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_RunningObject : LuaObject {
    static LuaCSFunction getm_RunningSpeed;
    static LuaCSFunction setm_RunningSpeed;
    static LuaCSFunction getm_Axis;
    static LuaCSFunction setm_Axis;
    public Lua_RunningObject() {}
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_RunningSpeed(IntPtr l) {
        try {
            // checkSelf reads the receiver from stack slot 1. If that is not a RunningObject, the
            // cast throws and the catch passes the exception to error, so nothing is pushed after
            // it.
            RunningObject self=(RunningObject)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_RunningSpeed);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_RunningSpeed(IntPtr l) {
        try {
            RunningObject self=(RunningObject)checkSelf(l);
            float v;
            // The new value sits in slot 2, after the receiver. If checkType throws here, the
            // field is left unchanged because the assignment below is never reached.
            checkType(l,2,out v);
            self.m_RunningSpeed=v;
            pushValue(l,true);
            // A setter returns one result, the success flag; no value is sent back.
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_Axis(IntPtr l) {
        try {
            RunningObject self=(RunningObject)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_Axis);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_Axis(IntPtr l) {
        try {
            RunningObject self=(RunningObject)checkSelf(l);
            UnityEngine.Vector3 v;
            checkType(l,2,out v);
            self.m_Axis=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [UnityEngine.Scripting.Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"RunningObject");
        addMember(l,"m_RunningSpeed",get_m_RunningSpeed,set_m_RunningSpeed,true);
        addMember(l,"m_Axis",get_m_Axis,set_m_Axis,true);
        // No constructor is registered, so Lua scripts cannot create RunningObject instances
        // themselves and only work on objects handed to them.
        createTypeMetatable(l,null, typeof(RunningObject),typeof(UnityEngine.MonoBehaviour));
    }
}
