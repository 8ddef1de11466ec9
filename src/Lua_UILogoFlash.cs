/// <summary>
/// Binds UILogoFlash for Lua, exposing five setter methods and the five fields they relate to. reg
/// adds the method callbacks first, then the named field properties, and finally builds the
/// metatable with MonoBehaviour as the parent. Every callback checks the instance in slot 1, reads
/// at most one argument from slot 2, and pushes true as a success flag. It returns 1 for calls and
/// setters, or 2 for getters. Lua can change a value either by calling a Set method or by assigning
/// the field directly, and the two routes run different C# code.
/// </summary>
[UnityEngine.Scripting.PreserveAttribute]
public class Lua_UILogoFlash : SLua.LuaObject {
    [UnityEngine.Scripting.PreserveAttribute]
    static public void reg(System.IntPtr l) {
        getTypeTable(l,"UILogoFlash");
        addMember(l,SetColor);
        addMember(l,SetWidth);
        addMember(l,SetAngle);
        addMember(l,SetLoopTime);
        addMember(l,SetIntervalTime);
        addMember(l,"m_FlashColor",get_m_FlashColor,set_m_FlashColor,true);
        addMember(l,"m_Angle",get_m_Angle,set_m_Angle,true);
        addMember(l,"m_Width",get_m_Width,set_m_Width,true);
        addMember(l,"m_LoopTime",get_m_LoopTime,set_m_LoopTime,true);
        addMember(l,"m_IntervalTime",get_m_IntervalTime,set_m_IntervalTime,true);
        createTypeMetatable(l,null, typeof(UILogoFlash),typeof(UnityEngine.MonoBehaviour));
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int SetColor(System.IntPtr l) {
        try {
            UILogoFlash self=(UILogoFlash)checkSelf(l);
            UnityEngine.Color32 a1;
            // Color32 is a struct, so it is read with checkValueType, while the float arguments
            // below use checkType.
            checkValueType(l,2,out a1);
            self.SetColor(a1);
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            // When the argument in slot 2 is missing or cannot be read as a colour, the exception
            // lands here and is reported to Lua as an error.
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int SetWidth(System.IntPtr l) {
        try {
            UILogoFlash self=(UILogoFlash)checkSelf(l);
            System.Single a1;
            checkType(l,2,out a1);
            // The width arrives as a Lua number read into Single. The value goes straight to
            // SetWidth with no range check in this wrapper.
            self.SetWidth(a1);
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int SetAngle(System.IntPtr l) {
        try {
            UILogoFlash self=(UILogoFlash)checkSelf(l);
            System.Single a1;
            checkType(l,2,out a1);
            // Like SetWidth, this passes the float through unchanged, so any unit or range rule
            // belongs to UILogoFlash itself.
            self.SetAngle(a1);
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int SetLoopTime(System.IntPtr l) {
        try {
            UILogoFlash self=(UILogoFlash)checkSelf(l);
            System.Single a1;
            checkType(l,2,out a1);
            // The value goes straight to SetLoopTime with no check in this wrapper, including zero
            // or negative numbers.
            self.SetLoopTime(a1);
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int SetIntervalTime(System.IntPtr l) {
        try {
            UILogoFlash self=(UILogoFlash)checkSelf(l);
            System.Single a1;
            checkType(l,2,out a1);
            // Whatever float Lua supplies reaches SetIntervalTime as is, including zero or
            // negative values.
            self.SetIntervalTime(a1);
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int get_m_FlashColor(System.IntPtr l) {
        try {
            UILogoFlash self=(UILogoFlash)checkSelf(l);
            pushValue(l,true);
            // Pushing a Color32 returns a colour value to Lua; the getter returns 2 because the
            // success flag comes first.
            pushValue(l,self.m_FlashColor);
            return 2;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int set_m_FlashColor(System.IntPtr l) {
        try {
            UILogoFlash self=(UILogoFlash)checkSelf(l);
            UnityEngine.Color32 v;
            checkValueType(l,2,out v);
            // This assigns m_FlashColor directly rather than calling SetColor, so any work
            // SetColor does is skipped on this path.
            self.m_FlashColor=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int get_m_Angle(System.IntPtr l) {
        try {
            UILogoFlash self=(UILogoFlash)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_Angle);
            return 2;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int set_m_Angle(System.IntPtr l) {
        try {
            UILogoFlash self=(UILogoFlash)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            // This is a direct field write, not a call to SetAngle.
            self.m_Angle=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int get_m_Width(System.IntPtr l) {
        try {
            UILogoFlash self=(UILogoFlash)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_Width);
            return 2;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int set_m_Width(System.IntPtr l) {
        try {
            UILogoFlash self=(UILogoFlash)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            // This is a direct field write, not a call to SetWidth.
            self.m_Width=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int get_m_LoopTime(System.IntPtr l) {
        try {
            UILogoFlash self=(UILogoFlash)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_LoopTime);
            return 2;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int set_m_LoopTime(System.IntPtr l) {
        try {
            UILogoFlash self=(UILogoFlash)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            // This writes m_LoopTime directly without going through SetLoopTime.
            self.m_LoopTime=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int get_m_IntervalTime(System.IntPtr l) {
        try {
            UILogoFlash self=(UILogoFlash)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_IntervalTime);
            return 2;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute]
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    static public int set_m_IntervalTime(System.IntPtr l) {
        try {
            UILogoFlash self=(UILogoFlash)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            // This writes m_IntervalTime directly without going through SetIntervalTime.
            self.m_IntervalTime=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
}
