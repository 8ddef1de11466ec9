/*
 * Exposes UIViewportManager to Lua scripts through SLua. Each static callback reads the target
 * object from Lua stack slot 1 with checkSelf, converts any further arguments from slots 2 onward,
 * calls the matching method, field or static property, and pushes a true success flag followed by
 * any result. The integer each callback returns is the number of values it pushed: 2 when a result
 * follows the flag, 1 for a void call or a setter. Exceptions are caught and passed to error. reg
 * binds every callback by name into a type table whose metatable chains to MonoBehaviour.
 */
using System;
using SLua;
using UnityEngine;

[UnityEngine.Scripting.Preserve]
public class Lua_UIViewportManager : SLua.LuaObject
{
    public Lua_UIViewportManager()
    {
    }

    /// <summary>
    /// MonoPInvokeCallback lets native Lua call this static method under ahead-of-time compilation
    /// such as IL2CPP. checkSelf casts stack slot 1 to UIViewportManager, so a call made on a
    /// different object throws and goes to the catch.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int ViewMainObject(IntPtr l)
    {
        try
        {
            var obj = (UIViewportManager)checkSelf(l);
            var ret = obj.ViewMainObject();
            // The leading true is the success marker. The unmatched-overload path in
            // CreateChildViewport pushes false with a message instead, so the Lua side tells
            // success from failure by the first value.
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            // error turns the exception into the Lua-side failure result, and its return value
            // becomes the count of values pushed. Catching here keeps the managed exception from
            // propagating into the native Lua caller.
            return error(l, e);
        }
    }

    /// <summary>
    /// Same shape as ViewMainObject: the flag plus the returned value, so it returns 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int ViewTopObject(IntPtr l)
    {
        try
        {
            var obj = (UIViewportManager)checkSelf(l);
            var ret = obj.ViewTopObject();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// The result of IsWidthScreen is pushed unchanged as the second value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int IsWidthScreen(IntPtr l)
    {
        try
        {
            var obj = (UIViewportManager)checkSelf(l);
            var ret = obj.IsWidthScreen();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// AddLoadingBox returns nothing, so only the success flag is pushed and the count is 1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int AddLoadingBox(IntPtr l)
    {
        try
        {
            var obj = (UIViewportManager)checkSelf(l);
            obj.AddLoadingBox();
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
    public static int SetLoadingValue(IntPtr l)
    {
        try
        {
            var obj = (UIViewportManager)checkSelf(l);
            int arg0;
            // Slot 2 holds the first real argument because slot 1 holds the manager; it is
            // converted to int before SetLoadingValue runs.
            checkType(l, 2, out arg0);
            obj.SetLoadingValue(arg0);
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
    public static int IsLoading(IntPtr l)
    {
        try
        {
            var obj = (UIViewportManager)checkSelf(l);
            // IsLoading's result reaches Lua as the second returned value after the flag.
            var ret = obj.IsLoading();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int FinishedLoadingBox(IntPtr l)
    {
        try
        {
            var obj = (UIViewportManager)checkSelf(l);
            // A void call like AddLoadingBox: one pushed value, count 1.
            obj.FinishedLoadingBox();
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
    public static int SetChildBasePoint(IntPtr l)
    {
        UIViewportManager obj;
        UnityEngine.Vector3 arg0;
        try
        {
            obj = (UIViewportManager)checkSelf(l);
            // The Vector3 comes from stack slot 2, converted by checkType before SetChildBasePoint
            // is called.
            checkType(l, 2, out arg0);
            obj.SetChildBasePoint(arg0);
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
    public static int GetChildBasePoint(IntPtr l)
    {
        try
        {
            var obj = (UIViewportManager)checkSelf(l);
            // The base point returned by GetChildBasePoint is pushed after the flag, giving 2
            // values.
            var ret = obj.GetChildBasePoint();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int MessageBox1(IntPtr l)
    {
        try
        {
            var obj = (UIViewportManager)checkSelf(l);
            string arg0;
            checkType(l, 2, out arg0);
            LuaFunction arg1;
            // Slot 2 supplies the message text and slot 3 a Lua function, which reaches
            // MessageBox1 wrapped as a LuaFunction.
            checkType(l, 3, out arg1);
            obj.MessageBox1(arg0, arg1);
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
    public static int MessageBox2(IntPtr l)
    {
        try
        {
            var obj = (UIViewportManager)checkSelf(l);
            string arg0;
            checkType(l, 2, out arg0);
            LuaFunction arg1;
            checkType(l, 3, out arg1);
            LuaFunction arg2;
            // MessageBox2 takes two functions from slots 3 and 4 and passes them on in that order.
            checkType(l, 4, out arg2);
            obj.MessageBox2(arg0, arg1, arg2);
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
    public static int CreateChildViewport(IntPtr l)
    {
        try
        {
            // lua_gettop counts every value on the stack, including the manager in slot 1, so argc
            // is one more than the number of Lua arguments. For example,
            // mgr:CreateChildViewport(go) gives 2 and mgr:CreateChildViewport("a", "b", fn) gives
            // 4.
            int argc = LuaDLL.lua_gettop(l);

            if (argc == 2)
            {
                var obj = (UIViewportManager)checkSelf(l);
                UnityEngine.GameObject arg0;
                checkType(l, 2, out arg0);
                // The GameObject overload returns a value, which is pushed after the flag, so this
                // branch returns 2.
                var ret = obj.CreateChildViewport(arg0);
                pushValue(l, true);
                pushValue(l, ret);
                return 2;
            }
            else if (argc == 4)
            {
                var obj = (UIViewportManager)checkSelf(l);
                string arg0;
                checkType(l, 2, out arg0);
                string arg1;
                checkType(l, 3, out arg1);
                LuaFunction arg2;
                checkType(l, 4, out arg2);
                // The string, string, LuaFunction overload returns nothing, so only the flag is
                // pushed.
                obj.CreateChildViewport(arg0, arg1, arg2);
                pushValue(l, true);
                return 1;
            }
            // Any other count, such as 3, reaches this point without throwing. It pushes false
            // plus a message, and the count is 2.
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function CreateChildViewport to call");
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int DestroyChildViewport(IntPtr l)
    {
        try
        {
            var obj = (UIViewportManager)checkSelf(l);
            UnityEngine.GameObject arg0;
            // The GameObject to destroy comes from slot 2.
            checkType(l, 2, out arg0);
            obj.DestroyChildViewport(arg0);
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
    public static int get_viewportRoot(IntPtr l)
    {
        try
        {
            var obj = (UIViewportManager)checkSelf(l);
            pushValue(l, true);
            // Field getters push the field's current value after the flag; for a Unity object this
            // is whatever pushValue produces for that reference.
            pushValue(l, obj.viewportRoot);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_viewportRoot(IntPtr l)
    {
        try
        {
            var obj = (UIViewportManager)checkSelf(l);
            UnityEngine.GameObject v;
            checkType(l, 2, out v);
            // Setters read the new value from slot 2, assign it straight to the field and push
            // only the flag.
            obj.viewportRoot = v;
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
    public static int get_viewportMain(IntPtr l)
    {
        try
        {
            var obj = (UIViewportManager)checkSelf(l);
            pushValue(l, true);
            pushValue(l, obj.viewportMain);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_viewportMain(IntPtr l)
    {
        try
        {
            var obj = (UIViewportManager)checkSelf(l);
            UIViewportItem v;
            // The value is converted to UIViewportItem before it is assigned to viewportMain.
            checkType(l, 2, out v);
            obj.viewportMain = v;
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
    public static int get_viewportTop(IntPtr l)
    {
        try
        {
            var obj = (UIViewportManager)checkSelf(l);
            pushValue(l, true);
            pushValue(l, obj.viewportTop);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_viewportTop(IntPtr l)
    {
        try
        {
            var obj = (UIViewportManager)checkSelf(l);
            UIViewportItem v;
            checkType(l, 2, out v);
            obj.viewportTop = v;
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
    public static int get_m_UserHeightScale(IntPtr l)
    {
        try
        {
            var obj = (UIViewportManager)checkSelf(l);
            pushValue(l, true);
            pushValue(l, obj.m_UserHeightScale);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_m_UserHeightScale(IntPtr l)
    {
        try
        {
            var obj = (UIViewportManager)checkSelf(l);
            System.Boolean v;
            // A Lua boolean is read into System.Boolean for m_UserHeightScale.
            checkType(l, 2, out v);
            obj.m_UserHeightScale = v;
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
    public static int get_mainAnchorCenter(IntPtr l)
    {
        try
        {
            var obj = (UIViewportManager)checkSelf(l);
            pushValue(l, true);
            pushValue(l, obj.mainAnchorCenter);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_mainAnchorCenter(IntPtr l)
    {
        try
        {
            var obj = (UIViewportManager)checkSelf(l);
            UnityEngine.Transform v;
            checkType(l, 2, out v);
            obj.mainAnchorCenter = v;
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
    public static int get_viewportChilds(IntPtr l)
    {
        try
        {
            var obj = (UIViewportManager)checkSelf(l);
            pushValue(l, true);
            // The List object itself is pushed, not a Lua table built from its items.
            pushValue(l, obj.viewportChilds);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_viewportChilds(IntPtr l)
    {
        try
        {
            var obj = (UIViewportManager)checkSelf(l);
            System.Collections.Generic.List<UIViewportItem> v;
            checkType(l, 2, out v);
            // The whole list reference is replaced with the converted value from slot 2; the
            // list's contents are not merged.
            obj.viewportChilds = v;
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
    public static int get_Install(IntPtr l)
    {
        try
        {
            // There is no checkSelf call because Install is read from the type through the static
            // property. Nothing is read from the stack.
            pushValue(l, true);
            pushValue(l, UIViewportManager.Install);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    public static void reg(IntPtr l)
    {
        // Opens the Lua table for the type name UIViewportManager; the addMember calls that follow
        // fill it.
        getTypeTable(l, "UIViewportManager");
        // Passing only a callback registers it as a method under the callback's own name.
        addMember(l, ViewMainObject);
        addMember(l, ViewTopObject);
        addMember(l, IsWidthScreen);
        addMember(l, AddLoadingBox);
        addMember(l, SetLoadingValue);
        addMember(l, IsLoading);
        addMember(l, FinishedLoadingBox);
        addMember(l, SetChildBasePoint);
        addMember(l, GetChildBasePoint);
        addMember(l, MessageBox1);
        addMember(l, MessageBox2);
        addMember(l, CreateChildViewport);
        addMember(l, DestroyChildViewport);
        // Each property is registered with its name, getter and setter; the final true marks it as
        // an instance member.
        addMember(l, "viewportRoot", get_viewportRoot, set_viewportRoot, true);
        addMember(l, "viewportMain", get_viewportMain, set_viewportMain, true);
        addMember(l, "viewportTop", get_viewportTop, set_viewportTop, true);
        addMember(l, "m_UserHeightScale", get_m_UserHeightScale, set_m_UserHeightScale, true);
        addMember(l, "mainAnchorCenter", get_mainAnchorCenter, set_mainAnchorCenter, true);
        addMember(l, "viewportChilds", get_viewportChilds, set_viewportChilds, true);
        // Install has a null setter, so it is read-only from Lua, and false marks it as static.
        // This matches get_Install, which never reads an object from the stack.
        addMember(l, "Install", get_Install, null, false);
        // Using MonoBehaviour as the parent type lets Lua look up members not listed here through
        // the base type's bindings.
        createTypeMetatable(l, null, typeof(UIViewportManager), typeof(UnityEngine.MonoBehaviour));
    }
}
