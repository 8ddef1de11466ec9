/// <summary>
/// Binds UILoadingBox for Lua with two methods and two fields, each through a static SLua callback.
/// reg adds every callback to the "UILoadingBox" type table before createTypeMetatable links
/// UIViewportItem as the parent. Each callback checks the instance in slot 1 and pushes true as a
/// success flag. It returns how many values it pushed: 1 for calls and setters, 2 for getters,
/// which also push the field.
/// </summary>
[UnityEngine.Scripting.PreserveAttribute]
public class Lua_UILoadingBox : SLua.LuaObject {
    [UnityEngine.Scripting.PreserveAttribute]
    static public void reg(System.IntPtr l) {
        getTypeTable(l,"UILoadingBox");
        addMember(l,UpdatePress);
        addMember(l,OnLoadingFinished);
        // The name-based overload registers a property by pairing the getter and setter callbacks
        // under the field's name, so Lua can read and assign it like a field.
        addMember(l,"m_LabelInfo",get_m_LabelInfo,set_m_LabelInfo,true);
        addMember(l,"m_Background",get_m_Background,set_m_Background,true);
        createTypeMetatable(l,null, typeof(UILoadingBox),typeof(UIViewportItem));
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int UpdatePress(System.IntPtr l) {
        try {
            UILoadingBox self=(UILoadingBox)checkSelf(l);
            System.Int32 a1;
            // Slot 2 holds the first real argument because slot 1 is taken by the instance, so Lua
            // must call it with method syntax.
            checkType(l,2,out a1);
            self.UpdatePress(a1);
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            // error(l,e) turns a bad argument or a failing UpdatePress into a Lua error, and its
            // return value becomes this callback's result count.
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int OnLoadingFinished(System.IntPtr l) {
        try {
            UILoadingBox self=(UILoadingBox)checkSelf(l);
            self.OnLoadingFinished();
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int get_m_LabelInfo(System.IntPtr l) {
        try {
            UILoadingBox self=(UILoadingBox)checkSelf(l);
            pushValue(l,true);
            // The flag is pushed before the value, so Lua receives the success flag first and the
            // UILabel second.
            pushValue(l,self.m_LabelInfo);
            return 2;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int set_m_LabelInfo(System.IntPtr l) {
        try {
            UILoadingBox self=(UILoadingBox)checkSelf(l);
            UILabel v;
            // In a Lua assignment, the new value sits in slot 2, after the target object.
            checkType(l,2,out v);
            self.m_LabelInfo=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int get_m_Background(System.IntPtr l) {
        try {
            UILoadingBox self=(UILoadingBox)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_Background);
            return 2;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int set_m_Background(System.IntPtr l) {
        try {
            UILoadingBox self=(UILoadingBox)checkSelf(l);
            UnityEngine.Transform v;
            checkType(l,2,out v);
            // The Transform is stored by direct field assignment, so no method of UILoadingBox
            // runs here.
            self.m_Background=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
}
