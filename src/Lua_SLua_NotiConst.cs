/*
 * Exposes the constants of SLua.NotiConst to Lua scripts as read-only members of a Lua type table.
 * reg builds that table once: it opens it with getTypeTable, attaches one getter callback per
 * constant through addMember, and ends with createTypeMetatable, which also passes in the
 * constructor callback. The constructor and every getter share one calling convention: they push a
 * true status and then the value, and return 2. Any exception goes through error instead of
 * escaping into native code. No state is kept between calls, and each getter reads its static
 * constant afresh.
 */
using System;
using SLua;
using UnityEngine;

/// <summary>
/// The Preserve attribute keeps Unity's code stripping from removing this class, because its
/// methods are reached only through the delegates registered in reg, not through direct calls the
/// linker can trace.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_SLua_NotiConst : LuaObject {
    /// <summary>
    /// MonoPInvokeCallback marks the method as a native callback of type LuaCSFunction, so
    /// ahead-of-time builds can hand it to the Lua runtime. The same attribute pair appears on
    /// every callback below.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int constructor(System.IntPtr l) {
        try {
            SLua.NotiConst o;
            // NotiConst is built with its parameterless constructor. Nothing is read from the Lua
            // stack, so any arguments passed from Lua are ignored.
            o=new SLua.NotiConst();
            // Pushing true before the object is the status-first convention every callback here
            // follows, so Lua receives two results: the success flag and the new instance.
            pushValue(l,true);
            pushValue(l,o);
            // The return value is the count of values pushed and matches the two pushValue calls.
            // Changing one without the other would misalign the results Lua sees.
            return 2;
        }
        catch(Exception e) {
            // Catching here keeps a managed exception from unwinding through the native Lua
            // caller. error builds the failure result, and its return value is passed straight
            // back as the result count.
            return error(l,e);
        }
    }
    /// <summary>
    /// Each get_ method reads one static member of SLua.NotiConst and returns it as the same
    /// true-then-value pair. Adding a constant therefore means copying this shape and adding a
    /// matching addMember line in reg.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_START_UP(System.IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.NotiConst.START_UP);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_DISPATCH_MESSAGE(System.IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.NotiConst.DISPATCH_MESSAGE);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_EXTRACT_RESOURCE_START(System.IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.NotiConst.EXTRACT_RESOURCE_START);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_EXTRACT_RESOURCE(System.IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.NotiConst.EXTRACT_RESOURCE);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_EXTRACT_RESOURCE_ENDED(System.IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.NotiConst.EXTRACT_RESOURCE_ENDED);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_CHECK_RESOURCE_START(System.IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.NotiConst.CHECK_RESOURCE_START);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_CHECK_RESOURCE_COUNT(System.IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.NotiConst.CHECK_RESOURCE_COUNT);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_UPDATE_RESOURCE_START(System.IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.NotiConst.UPDATE_RESOURCE_START);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_UPDATE_RESOURCE_COUNT(System.IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.NotiConst.UPDATE_RESOURCE_COUNT);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_UPDATE_RESOURCE_ENDED(System.IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.NotiConst.UPDATE_RESOURCE_ENDED);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_UPDATE_RESOURCE_FAILURE(System.IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.NotiConst.UPDATE_RESOURCE_FAILURE);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_DOWNLOAD_START(System.IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.NotiConst.DOWNLOAD_START);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_DOWNLOAD_PROGRESS(System.IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.NotiConst.DOWNLOAD_PROGRESS);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_DOWNLOAD_ENDED(System.IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.NotiConst.DOWNLOAD_ENDED);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_DOWNLOAD_FAILURE(System.IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.NotiConst.DOWNLOAD_FAILURE);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_RESOURCE_BUNDLE_LOAD(System.IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.NotiConst.RESOURCE_BUNDLE_LOAD);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_RESOURCE_BUNDLE_UNLOAD(System.IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.NotiConst.RESOURCE_BUNDLE_UNLOAD);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// The network constant getters follow the same pattern and need no argument checks, since they
    /// read nothing from the Lua stack.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_NETWORK_CONNECT_START(System.IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.NotiConst.NETWORK_CONNECT_START);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_NETWORK_CONNECT_LOST(System.IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.NotiConst.NETWORK_CONNECT_LOST);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_NETWORK_CONNECT_ENDED(System.IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.NotiConst.NETWORK_CONNECT_ENDED);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_NETWORK_FIND_ROOM(System.IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.NotiConst.NETWORK_FIND_ROOM);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_NETWORK_JOIN_ROOM(System.IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.NotiConst.NETWORK_JOIN_ROOM);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_NETWORK_RESPONSE_DATA(System.IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.NotiConst.NETWORK_RESPONSE_DATA);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// reg must run against a live Lua state before scripts can refer to SLua.NotiConst. The string
    /// names given here are the names Lua code uses. Renaming a string changes the name scripts
    /// see, while the C# constant keeps its own.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    static public void reg(IntPtr l) {
        // getTypeTable opens the table under the full type name. Every addMember call below sits
        // between it and createTypeMetatable, and this file keeps that bracketing order.
        getTypeTable(l,"SLua.NotiConst");
        // Each member gets a getter and a null setter, so no setter is registered for Lua to write
        // through. The final false is the same for every member in this list.
        addMember(l,"START_UP", get_START_UP, null, false);
        addMember(l,"DISPATCH_MESSAGE", get_DISPATCH_MESSAGE, null, false);
        addMember(l,"EXTRACT_RESOURCE_START", get_EXTRACT_RESOURCE_START, null, false);
        addMember(l,"EXTRACT_RESOURCE", get_EXTRACT_RESOURCE, null, false);
        addMember(l,"EXTRACT_RESOURCE_ENDED", get_EXTRACT_RESOURCE_ENDED, null, false);
        addMember(l,"CHECK_RESOURCE_START", get_CHECK_RESOURCE_START, null, false);
        addMember(l,"CHECK_RESOURCE_COUNT", get_CHECK_RESOURCE_COUNT, null, false);
        addMember(l,"UPDATE_RESOURCE_START", get_UPDATE_RESOURCE_START, null, false);
        addMember(l,"UPDATE_RESOURCE_COUNT", get_UPDATE_RESOURCE_COUNT, null, false);
        addMember(l,"UPDATE_RESOURCE_ENDED", get_UPDATE_RESOURCE_ENDED, null, false);
        addMember(l,"UPDATE_RESOURCE_FAILURE", get_UPDATE_RESOURCE_FAILURE, null, false);
        addMember(l,"DOWNLOAD_START", get_DOWNLOAD_START, null, false);
        addMember(l,"DOWNLOAD_PROGRESS", get_DOWNLOAD_PROGRESS, null, false);
        addMember(l,"DOWNLOAD_ENDED", get_DOWNLOAD_ENDED, null, false);
        addMember(l,"DOWNLOAD_FAILURE", get_DOWNLOAD_FAILURE, null, false);
        addMember(l,"RESOURCE_BUNDLE_LOAD", get_RESOURCE_BUNDLE_LOAD, null, false);
        addMember(l,"RESOURCE_BUNDLE_UNLOAD", get_RESOURCE_BUNDLE_UNLOAD, null, false);
        addMember(l,"NETWORK_CONNECT_START", get_NETWORK_CONNECT_START, null, false);
        addMember(l,"NETWORK_CONNECT_LOST", get_NETWORK_CONNECT_LOST, null, false);
        addMember(l,"NETWORK_CONNECT_ENDED", get_NETWORK_CONNECT_ENDED, null, false);
        addMember(l,"NETWORK_FIND_ROOM", get_NETWORK_FIND_ROOM, null, false);
        addMember(l,"NETWORK_JOIN_ROOM", get_NETWORK_JOIN_ROOM, null, false);
        addMember(l,"NETWORK_RESPONSE_DATA", get_NETWORK_RESPONSE_DATA, null, false);
        // Passing constructor and typeof(SLua.NotiConst) ties the finished table to the C# type
        // and registers the callback Lua uses to create instances. It comes after all member
        // registrations and closes the sequence that getTypeTable opened.
        createTypeMetatable(l,constructor, typeof(SLua.NotiConst));
    }
}
