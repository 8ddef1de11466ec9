/*
 * Exposes UIWebViewPage to Lua through SLua. It offers two methods and get/set pairs for two
 * prefab fields, and reg binds them into a type table chained to MonoBehaviour. Every callback
 * takes the page from stack slot 1 and pushes a true success flag. Exceptions are handed to error.
 */
using System;
using SLua;
using UnityEngine;

[UnityEngine.Scripting.Preserve]
public class Lua_UIWebViewPage : SLua.LuaObject
{
    public Lua_UIWebViewPage()
    {
    }

    /// <summary>
    /// Callable from native Lua under ahead-of-time compilation because of MonoPInvokeCallback.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int OpenUrl(IntPtr l)
    {
        try
        {
            var obj = (UIWebViewPage)checkSelf(l);
            System.String arg0;
            checkType(l, 2, out arg0);
            // The URL string comes from slot 2; OpenUrl returns nothing, so only the flag is
            // pushed.
            obj.OpenUrl(arg0);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int CloseUrl(IntPtr l)
    {
        try
        {
            var obj = (UIWebViewPage)checkSelf(l);
            // CloseUrl takes no arguments, and the count is 1.
            obj.CloseUrl();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_prefabWebPc(IntPtr l)
    {
        try
        {
            var obj = (UIWebViewPage)checkSelf(l);
            pushValue(l, true);
            // Pushes the flag and the prefab reference, so it returns 2.
            pushValue(l, obj.prefabWebPc);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_prefabWebPc(IntPtr l)
    {
        try
        {
            var obj = (UIWebViewPage)checkSelf(l);
            UnityEngine.GameObject v;
            checkType(l, 2, out v);
            // The GameObject from slot 2 replaces prefabWebPc directly.
            obj.prefabWebPc = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_prefabWebMobile(IntPtr l)
    {
        try
        {
            var obj = (UIWebViewPage)checkSelf(l);
            pushValue(l, true);
            pushValue(l, obj.prefabWebMobile);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_prefabWebMobile(IntPtr l)
    {
        try
        {
            var obj = (UIWebViewPage)checkSelf(l);
            UnityEngine.GameObject v;
            checkType(l, 2, out v);
            obj.prefabWebMobile = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    public static void reg(IntPtr l)
    {
        // Opens the UIWebViewPage type table that the following registrations fill.
        getTypeTable(l, "UIWebViewPage");
        addMember(l, OpenUrl);
        addMember(l, CloseUrl);
        // The trailing true registers these as instance properties with both a getter and a
        // setter.
        addMember(l, "prefabWebPc", get_prefabWebPc, set_prefabWebPc, true);
        addMember(l, "prefabWebMobile", get_prefabWebMobile, set_prefabWebMobile, true);
        // The MonoBehaviour parent lets inherited members resolve through the base type's
        // metatable.
        createTypeMetatable(l, null, typeof(UIWebViewPage), typeof(UnityEngine.MonoBehaviour));
    }
}
