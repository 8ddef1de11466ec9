/// <summary>
/// Exposes three parameterless UILabelFace methods to Lua through SLua. reg fills the "UILabelFace"
/// type table and then builds the metatable with UILabel as the parent type, so label members
/// resolve through that binding. Each wrapper reads the instance from stack slot 1, calls the
/// method, and pushes true as a leading success flag before any result.
/// </summary>
[UnityEngine.Scripting.PreserveAttribute]
public class Lua_UILabelFace : SLua.LuaObject {
    [UnityEngine.Scripting.PreserveAttribute]
    static public void reg(System.IntPtr l) {
        getTypeTable(l,"UILabelFace");
        addMember(l,GetConvertText);
        addMember(l,ShowEmotionLabel);
        addMember(l,ClearEmotions);
        createTypeMetatable(l,null, typeof(UILabelFace),typeof(UILabel));
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int GetConvertText(System.IntPtr l) {
        try {
            UILabelFace self=(UILabelFace)checkSelf(l);
            // GetConvertText is the only wrapper here that returns a value, so it pushes two
            // values and returns 2. The other two wrappers return 1.
            var ret=self.GetConvertText();
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(System.Exception e) {
            // Any exception, including a failed self check, goes to error(l,e) and does not cross
            // back into native Lua code.
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int ShowEmotionLabel(System.IntPtr l) {
        try {
            UILabelFace self=(UILabelFace)checkSelf(l);
            self.ShowEmotionLabel();
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int ClearEmotions(System.IntPtr l) {
        try {
            UILabelFace self=(UILabelFace)checkSelf(l);
            self.ClearEmotions();
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
}
