/// <summary>
/// Binds UILocalize for Lua, with MonoBehaviour as the parent type in its metatable. The binding
/// exposes two properties: key can be read and written, while value can only be written. Each
/// accessor checks the instance in slot 1 and pushes true as a success flag. Errors are reported
/// through error(l,e).
/// </summary>
[UnityEngine.Scripting.PreserveAttribute]
public class Lua_UILocalize : SLua.LuaObject {
    [UnityEngine.Scripting.PreserveAttribute]
    static public void reg(System.IntPtr l) {
        getTypeTable(l,"UILocalize");
        addMember(l,"key",get_key,set_key,true);
        // A null getter means Lua can assign value, but this binding provides no way to read it
        // back.
        addMember(l,"value",null,set_value,true);
        createTypeMetatable(l,null, typeof(UILocalize),typeof(UnityEngine.MonoBehaviour));
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int get_key(System.IntPtr l) {
        try {
            UILocalize self=(UILocalize)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.key);
            return 2;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int set_key(System.IntPtr l) {
        try {
            UILocalize self=(UILocalize)checkSelf(l);
            System.String v;
            // The string comes from slot 2, the right-hand side of the Lua assignment.
            checkType(l,2,out v);
            self.key=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int set_value(System.IntPtr l) {
        try {
            UILocalize self=(UILocalize)checkSelf(l);
            System.String v;
            checkType(l,2,out v);
            // Setting value goes through the C# member of that name on UILocalize.
            self.value=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
}
