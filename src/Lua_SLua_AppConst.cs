/*
 * Exposes the static settings of SLua.AppConst to Lua as a single type table, so scripts can read
 * and change them as plain fields. Each accessor ignores any receiver, works directly on the
 * static member, and replies with a success flag, followed by the value for reads. The mutable
 * settings get a getter and a setter. The access-key, endpoint, bucket, URL-prefix and both
 * version-code members get only a getter, so Lua can read but not assign them. reg has to run
 * against a Lua state before scripts can reach SLua.AppConst.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_SLua_AppConst : LuaObject {
    static LuaCSFunction constructorFunction;
    static LuaCSFunction getDebugMode;
    static LuaCSFunction setDebugMode;
    static LuaCSFunction getTimerInterval;
    static LuaCSFunction setTimerInterval;
    static LuaCSFunction getGameFrameRate;
    static LuaCSFunction setGameFrameRate;
    static LuaCSFunction getAppName;
    static LuaCSFunction setAppName;
    static LuaCSFunction getLuaBundleName;
    static LuaCSFunction setLuaBundleName;
    static LuaCSFunction getConfigBundleName;
    static LuaCSFunction setConfigBundleName;
    static LuaCSFunction getBaseResBundleName;
    static LuaCSFunction setBaseResBundleName;
    static LuaCSFunction getServerConfigName;
    static LuaCSFunction setServerConfigName;
    static LuaCSFunction getClientConfigName;
    static LuaCSFunction setClientConfigName;
    static LuaCSFunction getIsKickState;
    static LuaCSFunction setIsKickState;
    static LuaCSFunction getAccessKeyId;
    static LuaCSFunction getAccessKeySecret;
    static LuaCSFunction getEndpoint;
    static LuaCSFunction getBucketName;
    static LuaCSFunction getResourceUrlPrefix;
    static LuaCSFunction getBigVestionCode;
    static LuaCSFunction getCurrVestionCode;
    static LuaCSFunction getCurrVersionIndex;
    static LuaCSFunction setCurrVersionIndex;
    public Lua_SLua_AppConst() {}
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int constructor(IntPtr l) {
        try {
            SLua.AppConst o;
            // Builds a new SLua.AppConst for Lua. Every member registered in reg is static, and
            // the accessors read the class rather than an instance, so this object carries no
            // state they use.
            o=new SLua.AppConst();
            // The leading true is the success flag that SLua wrappers push ahead of results. The
            // catch path calls error(l,e) instead, so an exception reaches Lua rather than
            // escaping the callback.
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
    static public int get_DebugMode(IntPtr l) {
        try {
            // There is no checkSelf here because DebugMode is static. Whatever sits in slot 1 is
            // never read, and the value comes straight from the class.
            pushValue(l,true);
            pushValue(l,SLua.AppConst.DebugMode);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_DebugMode(IntPtr l) {
        try {
            bool v;
            // Slot 2 holds the value being assigned. If checkType throws, the catch reports it and
            // DebugMode keeps its old value, since the assignment is never reached.
            checkType(l,2,out v);
            SLua.AppConst.DebugMode=v;
            pushValue(l,true);
            // Returns one result, the success flag alone; a setter sends nothing else back.
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_TimerInterval(IntPtr l) {
        try {
            pushValue(l,true);
            // The static field is read fresh on every call, so Lua sees a change made from C# or
            // through set_TimerInterval on the next read.
            pushValue(l,SLua.AppConst.TimerInterval);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_TimerInterval(IntPtr l) {
        try {
            int v;
            // The value is read as an int. Whether a fractional Lua number is rounded, truncated
            // or rejected is decided by SLua's integer checkType, not by this method.
            checkType(l,2,out v);
            SLua.AppConst.TimerInterval=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_GameFrameRate(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.AppConst.GameFrameRate);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_GameFrameRate(IntPtr l) {
        try {
            int v;
            checkType(l,2,out v);
            // This only stores the number in SLua.AppConst.GameFrameRate; the method calls nothing
            // else.
            SLua.AppConst.GameFrameRate=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_AppName(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.AppConst.AppName);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_AppName(IntPtr l) {
        try {
            string v;
            // Strings are read from slot 2 the same way as numbers. The bundle and config name
            // setters below repeat this pattern, each writing its own static field.
            checkType(l,2,out v);
            SLua.AppConst.AppName=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_LuaBundleName(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.AppConst.LuaBundleName);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_LuaBundleName(IntPtr l) {
        try {
            string v;
            checkType(l,2,out v);
            SLua.AppConst.LuaBundleName=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_ConfigBundleName(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.AppConst.ConfigBundleName);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_ConfigBundleName(IntPtr l) {
        try {
            string v;
            checkType(l,2,out v);
            SLua.AppConst.ConfigBundleName=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_BaseResBundleName(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.AppConst.BaseResBundleName);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_BaseResBundleName(IntPtr l) {
        try {
            string v;
            checkType(l,2,out v);
            SLua.AppConst.BaseResBundleName=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_ServerConfigName(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.AppConst.ServerConfigName);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_ServerConfigName(IntPtr l) {
        try {
            string v;
            checkType(l,2,out v);
            SLua.AppConst.ServerConfigName=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_ClientConfigName(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.AppConst.ClientConfigName);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_ClientConfigName(IntPtr l) {
        try {
            string v;
            checkType(l,2,out v);
            SLua.AppConst.ClientConfigName=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_IsKickState(IntPtr l) {
        try {
            pushValue(l,true);
            // IsKickState has both a getter and a setter, so a script can check this flag and also
            // change it. Both accessors share the one static field.
            pushValue(l,SLua.AppConst.IsKickState);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_IsKickState(IntPtr l) {
        try {
            bool v;
            checkType(l,2,out v);
            SLua.AppConst.IsKickState=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_AccessKeyId(IntPtr l) {
        try {
            pushValue(l,true);
            // From here through CurrVestionCode, each member has only a getter, and reg registers
            // null in the setter position for it.
            pushValue(l,SLua.AppConst.AccessKeyId);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_AccessKeySecret(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.AppConst.AccessKeySecret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_Endpoint(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.AppConst.Endpoint);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_BucketName(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.AppConst.BucketName);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_ResourceUrlPrefix(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.AppConst.ResourceUrlPrefix);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_BigVestionCode(IntPtr l) {
        try {
            pushValue(l,true);
            // BigVestionCode and CurrVestionCode keep the spelling of the C# members. The Lua
            // names in reg use the same spelling, so scripts must too.
            pushValue(l,SLua.AppConst.BigVestionCode);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_CurrVestionCode(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,SLua.AppConst.CurrVestionCode);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_CurrVersionIndex(IntPtr l) {
        try {
            pushValue(l,true);
            // CurrVersionIndex is the only member registered after the read-only block that has a
            // setter again.
            pushValue(l,SLua.AppConst.CurrVersionIndex);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_CurrVersionIndex(IntPtr l) {
        try {
            int v;
            // The index is taken as an int from slot 2 with no range check, so any int, including
            // a negative one, is stored as given.
            checkType(l,2,out v);
            SLua.AppConst.CurrVersionIndex=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [UnityEngine.Scripting.Preserve]
    static public void reg(IntPtr l) {
        // getTypeTable opens the Lua table under the dotted name SLua.AppConst. The addMember
        // calls fill it, and createTypeMetatable finishes it, so these calls must stay in this
        // order.
        getTypeTable(l,"SLua.AppConst");
        // The final false marks each member as static, which matches accessors that never read a
        // receiver. The RunningObject wrapper passes true for its instance fields instead.
        addMember(l,"DebugMode",get_DebugMode,set_DebugMode,false);
        addMember(l,"TimerInterval",get_TimerInterval,set_TimerInterval,false);
        addMember(l,"GameFrameRate",get_GameFrameRate,set_GameFrameRate,false);
        addMember(l,"AppName",get_AppName,set_AppName,false);
        addMember(l,"LuaBundleName",get_LuaBundleName,set_LuaBundleName,false);
        addMember(l,"ConfigBundleName",get_ConfigBundleName,set_ConfigBundleName,false);
        addMember(l,"BaseResBundleName",get_BaseResBundleName,set_BaseResBundleName,false);
        addMember(l,"ServerConfigName",get_ServerConfigName,set_ServerConfigName,false);
        addMember(l,"ClientConfigName",get_ClientConfigName,set_ClientConfigName,false);
        addMember(l,"IsKickState",get_IsKickState,set_IsKickState,false);
        // A null setter leaves the member with no Lua-side setter. These seven members can be read
        // by scripts but not assigned through this table.
        addMember(l,"AccessKeyId",get_AccessKeyId,null,false);
        addMember(l,"AccessKeySecret",get_AccessKeySecret,null,false);
        addMember(l,"Endpoint",get_Endpoint,null,false);
        addMember(l,"BucketName",get_BucketName,null,false);
        addMember(l,"ResourceUrlPrefix",get_ResourceUrlPrefix,null,false);
        addMember(l,"BigVestionCode",get_BigVestionCode,null,false);
        addMember(l,"CurrVestionCode",get_CurrVestionCode,null,false);
        addMember(l,"CurrVersionIndex",get_CurrVersionIndex,set_CurrVersionIndex,false);
        // Unlike the RunningObject wrapper, a constructor is supplied and no parent type is named.
        // Lua can therefore create AppConst instances through constructor.
        createTypeMetatable(l,constructor, typeof(SLua.AppConst));
    }
}
