/// <summary>
/// Binds UIMessageBox1 for Lua: one two-argument method and two fields, with UIViewportItem as the
/// parent type. Each callback takes the instance from slot 1 and pushes true as a success flag.
/// Getters push the field as a second value and return 2. SetInfo and the setters return 1, and any
/// exception is passed to error(l,e).
/// </summary>
[UnityEngine.Scripting.PreserveAttribute]
public class Lua_UIMessageBox1 : SLua.LuaObject {
    [UnityEngine.Scripting.PreserveAttribute]
    static public void reg(System.IntPtr l) {
        getTypeTable(l,"UIMessageBox1");
        addMember(l,SetInfo);
        addMember(l,"m_LabelInfo",get_m_LabelInfo,set_m_LabelInfo,true);
        addMember(l,"onOk",get_onOk,set_onOk,true);
        createTypeMetatable(l,null, typeof(UIMessageBox1),typeof(UIViewportItem));
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int SetInfo(System.IntPtr l) {
        try {
            UIMessageBox1 self=(UIMessageBox1)checkSelf(l);
            System.String a1;
            // The first argument after the instance is read as a string from slot 2.
            checkType(l,2,out a1);
            SLua.LuaFunction a2;
            // Slot 3 is read as an SLua.LuaFunction, so Lua passes a function value here. SetInfo
            // receives both arguments in the order Lua supplied them.
            checkType(l,3,out a2);
            self.SetInfo(a1,a2);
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
            UIMessageBox1 self=(UIMessageBox1)checkSelf(l);
            pushValue(l,true);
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
            UIMessageBox1 self=(UIMessageBox1)checkSelf(l);
            UILabel v;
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
    static public int get_onOk(System.IntPtr l) {
        try {
            UIMessageBox1 self=(UIMessageBox1)checkSelf(l);
            pushValue(l,true);
            // onOk holds a GameObject, and that object is what Lua receives as the second value.
            pushValue(l,self.onOk);
            return 2;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int set_onOk(System.IntPtr l) {
        try {
            UIMessageBox1 self=(UIMessageBox1)checkSelf(l);
            UnityEngine.GameObject v;
            // The value in slot 2 is read as a GameObject and stored directly in onOk.
            checkType(l,2,out v);
            self.onOk=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
}
