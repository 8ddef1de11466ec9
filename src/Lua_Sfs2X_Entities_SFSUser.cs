/*
 * Makes Sfs2X SFSUser objects usable from Lua scripts through SLua. Each static function reads its
 * arguments from the Lua stack at l and calls the matching SFSUser member. On success it pushes
 * true, then any result, and returns how many values it pushed. Any exception is passed to
 * LuaObject.error instead of escaping into native code. Instance functions get the user through
 * checkSelf, so their own arguments start at stack index 2. reg builds the "SFSUser" type table
 * from these functions and the property accessors, then attaches the constructor, so it must run
 * before Lua code can use the type.
 */
using System;

/// <summary>
/// Preserve keeps Unity code stripping from removing these members, since C# code never calls them
/// directly; they are reached only through the delegates that reg registers.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_Sfs2X_Entities_SFSUser : SLua.LuaObject
{
    ////--------------------------------------------------------------------------------------
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int IsJoinedInRoom(System.IntPtr l)
    {
        // The try spans the whole body, so a bad argument type, a failed cast or an exception
        // thrown inside SFSUser all end in the catch below.
        try
        {
            // checkSelf supplies the receiver; the explicit cast throws InvalidCastException when
            // the value is some other kind of object, and the catch reports it as a Lua error.
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            Sfs2X.Entities.Room a1;
            // The Room argument is the first value after the receiver, so a Lua call
            // user:IsJoinedInRoom(room) puts room at index 2.
            SLua.LuaObject.checkType<Sfs2X.Entities.Room>(l, 2, out a1);
            System.Boolean ret = self.IsJoinedInRoom(a1);
            // The success flag always comes first and the result second; for a user in the room
            // the Lua caller gets the pair true, true.
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            // error pushes the failure onto the stack and returns how many values it pushed, so
            // this wrapper's return value still matches what is on the stack.
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Wraps a predicate with no arguments; the result shape is the same two values, flag then
    /// boolean, as in IsJoinedInRoom.
    /// </summary>
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int IsGuest(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            System.Boolean ret = self.IsGuest();
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Same shape as IsGuest; only the called predicate differs.
    /// </summary>
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int IsStandardUser(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            System.Boolean ret = self.IsStandardUser();
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Same shape as IsGuest, calling IsModerator.
    /// </summary>
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int IsModerator(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            System.Boolean ret = self.IsModerator();
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Same shape as IsGuest, calling IsAdmin.
    /// </summary>
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int IsAdmin(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            System.Boolean ret = self.IsAdmin();
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Looks up the player id for a given room; the Int32 result is pushed after the flag as a Lua
    /// number.
    /// </summary>
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int GetPlayerId(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            Sfs2X.Entities.Room a1;
            SLua.LuaObject.checkType<Sfs2X.Entities.Room>(l, 2, out a1);
            System.Int32 ret = self.GetPlayerId(a1);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int SetPlayerId(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            System.Int32 a1;
            // Argument order follows the C# signature: the integer id at index 2, then the Room at
            // index 3, so the Lua call is user:SetPlayerId(id, room).
            SLua.LuaObject.checkType(l, 2, out a1);
            Sfs2X.Entities.Room a2;
            SLua.LuaObject.checkType<Sfs2X.Entities.Room>(l, 3, out a2);
            // SetPlayerId returns void, so nothing is kept from the call.
            self.SetPlayerId(a1, a2);
            SLua.LuaObject.pushValue(l, true);
            // Only the success flag is pushed, so Lua receives the single value true.
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int RemovePlayerId(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            Sfs2X.Entities.Room a1;
            SLua.LuaObject.checkType<Sfs2X.Entities.Room>(l, 2, out a1);
            // A void call like SetPlayerId; the wrapper again returns just the flag.
            self.RemovePlayerId(a1);
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Same shape as IsJoinedInRoom: one Room argument at index 2, boolean result.
    /// </summary>
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int IsPlayerInRoom(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            Sfs2X.Entities.Room a1;
            SLua.LuaObject.checkType<Sfs2X.Entities.Room>(l, 2, out a1);
            System.Boolean ret = self.IsPlayerInRoom(a1);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Same shape as IsPlayerInRoom, calling IsSpectatorInRoom.
    /// </summary>
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int IsSpectatorInRoom(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            Sfs2X.Entities.Room a1;
            SLua.LuaObject.checkType<Sfs2X.Entities.Room>(l, 2, out a1);
            System.Boolean ret = self.IsSpectatorInRoom(a1);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int GetVariables(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            // The List that GetVariables returns goes to pushValue as one value; the elements are
            // not pushed one by one here.
            System.Collections.Generic.List<Sfs2X.Entities.Variables.UserVariable> ret = self.GetVariables();
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int GetVariable(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            System.String a1;
            // The variable name is read as a string from index 2.
            SLua.LuaObject.checkType(l, 2, out a1);
            // Whatever GetVariable returns for that name is pushed unchanged as the second value.
            Sfs2X.Entities.Variables.UserVariable ret = self.GetVariable(a1);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int SetVariable(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            Sfs2X.Entities.Variables.UserVariable a1;
            // The argument at index 2 has to match UserVariable for checkType, or the exception
            // path runs.
            SLua.LuaObject.checkType<Sfs2X.Entities.Variables.UserVariable>(l, 2, out a1);
            self.SetVariable(a1);
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int SetVariables(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            System.Collections.Generic.ICollection<Sfs2X.Entities.Variables.UserVariable> a1;
            // The argument must match ICollection of UserVariable; the whole collection goes to
            // SetVariables in one call.
            SLua.LuaObject.checkType<System.Collections.Generic.ICollection<Sfs2X.Entities.Variables.UserVariable>>(l, 2,
                out a1);
            self.SetVariables(a1);
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int ContainsVariable(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            System.String a1;
            SLua.LuaObject.checkType(l, 2, out a1);
            // Same name lookup as GetVariable, but only a boolean comes back.
            System.Boolean ret = self.ContainsVariable(a1);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    /// <summary>
    /// Static wrapper with two overloads: it takes no receiver, so its arguments start at index 1,
    /// and it never calls checkSelf.
    /// </summary>
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int FromSFSArray_s(System.IntPtr l)
    {
        try
        {
            // lua_gettop returns how many values are on the stack, which here equals the number of
            // arguments, and that count chooses the overload.
            int argc = SLua.LuaDLL.lua_gettop(l);
            // One argument, such as FromSFSArray(arr), calls the overload that takes only the
            // array.
            if (argc == 1)
            {
                Sfs2X.Entities.Data.ISFSArray a1;
                SLua.LuaObject.checkType<Sfs2X.Entities.Data.ISFSArray>(l, 1, out a1);
                var ret = Sfs2X.Entities.SFSUser.FromSFSArray(a1);
                SLua.LuaObject.pushValue(l, true);
                SLua.LuaObject.pushValue(l, ret);
                return 2;
            }
            else if (argc == 2)
            {
                Sfs2X.Entities.Data.ISFSArray a1;
                SLua.LuaObject.checkType<Sfs2X.Entities.Data.ISFSArray>(l, 1, out a1);
                Sfs2X.Entities.Room a2;
                SLua.LuaObject.checkType<Sfs2X.Entities.Room>(l, 2, out a2);
                var ret = Sfs2X.Entities.SFSUser.FromSFSArray(a1, a2);
                SLua.LuaObject.pushValue(l, true);
                SLua.LuaObject.pushValue(l, ret);
                return 2;
            }
            else
            {
                // Any other count, for example 0 or 3, does not raise an error; the caller gets
                // false plus a message string and has to check the first value.
                SLua.LuaObject.pushValue(l, false);
                SLua.LuaDLL.lua_pushstring(l, "No matched override function FromSFSArray to call");
                return 2;
            }
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    ////--------------------------------------------------------------------------------------
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int constructor(System.IntPtr l)
    {
        try
        {
            // The constructor reads its first argument at index 2 and never reads index 1. A call
            // with (id, name) therefore gives argc 3, and a call with (id, name, isItMe) gives
            // argc 4.
            int argc = SLua.LuaDLL.lua_gettop(l);
            Sfs2X.Entities.SFSUser a1;
            if (argc == 3)
            {
                System.Int32 id;
                SLua.LuaObject.checkType(l, 2, out id);
                System.String name;
                SLua.LuaObject.checkType(l, 3, out name);
                // The id comes from index 2 as an Int32 and the name from index 3 as a string.
                a1 = new Sfs2X.Entities.SFSUser(id, name);
                SLua.LuaObject.pushValue(l, true);
                SLua.LuaObject.pushValue(l, a1);
                return 2;
            }
            else if (argc == 4)
            {
                System.Int32 id;
                SLua.LuaObject.checkType(l, 2, out id);
                System.String name;
                SLua.LuaObject.checkType(l, 3, out name);
                System.Boolean isItMe;
                SLua.LuaObject.checkType(l, 4, out isItMe);
                // The third argument, isItMe, is read as a boolean from index 4 and passed to the
                // three-parameter constructor.
                a1 = new Sfs2X.Entities.SFSUser(id, name, isItMe);
                SLua.LuaObject.pushValue(l, true);
                SLua.LuaObject.pushValue(l, a1);
                return 2;
            }
            // Any other argument count raises an error with this message, unlike the
            // false-plus-message result in FromSFSArray_s.
            return SLua.LuaObject.error(l, "New object failed.");
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    /// <summary>
    /// Getter for the read-only Id property; reg registers it with a null setter.
    /// </summary>
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_Id(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.Id);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    /// <summary>
    /// Getter for Name, also registered without a setter.
    /// </summary>
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_Name(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.Name);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    /// <summary>
    /// Getter for the PlayerId property; the per-room GetPlayerId wrapper above is a separate
    /// function.
    /// </summary>
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_PlayerId(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.PlayerId);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    /// <summary>
    /// PrivilegeId is one of the four properties that reg registers with both a getter and a
    /// setter.
    /// </summary>
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_PrivilegeId(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.PrivilegeId);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    /// <summary>
    /// Setter: the receiver comes from checkSelf, the new value from index 2, and only the success
    /// flag is returned.
    /// </summary>
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_PrivilegeId(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            System.Int32 v;
            SLua.LuaObject.checkType(l, 2, out v);
            // The value is assigned straight to the property; this wrapper applies no range check.
            self.PrivilegeId = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    /// <summary>
    /// Read-only getter; reg gives IsPlayer no setter.
    /// </summary>
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_IsPlayer(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.IsPlayer);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    /// <summary>
    /// Read-only getter for IsSpectator.
    /// </summary>
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_IsSpectator(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.IsSpectator);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    /// <summary>
    /// Read-only getter for IsItMe; from Lua, the four-argument constructor is the only way to
    /// supply isItMe.
    /// </summary>
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_IsItMe(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.IsItMe);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    /// <summary>
    /// Getter for UserManager; the object is pushed as returned.
    /// </summary>
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_UserManager(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.UserManager);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    /// <summary>
    /// The setter accepts only a value that checkType matches to IUserManager, read from index 2.
    /// </summary>
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_UserManager(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            Sfs2X.Entities.Managers.IUserManager v;
            SLua.LuaObject.checkType<Sfs2X.Entities.Managers.IUserManager>(l, 2, out v);
            self.UserManager = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    /// <summary>
    /// Getter for the Properties dictionary.
    /// </summary>
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_Properties(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.Properties);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    /// <summary>
    /// Replaces the whole Properties dictionary; the value at index 2 must match Dictionary of
    /// string to object.
    /// </summary>
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_Properties(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            System.Collections.Generic.Dictionary<System.String, System.Object> v;
            SLua.LuaObject.checkType<System.Collections.Generic.Dictionary<System.String, System.Object>>(l, 2, out v);
            self.Properties = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    /// <summary>
    /// Getter for AOIEntryPoint, a Vec3D.
    /// </summary>
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_AOIEntryPoint(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self.AOIEntryPoint);
            return 2;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    /// <summary>
    /// Setter for AOIEntryPoint; the value at index 2 must match Vec3D.
    /// </summary>
    [SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_AOIEntryPoint(System.IntPtr l)
    {
        try
        {
            Sfs2X.Entities.SFSUser self = (Sfs2X.Entities.SFSUser)SLua.LuaObject.checkSelf(l);
            Sfs2X.Entities.Data.Vec3D v;
            SLua.LuaObject.checkType<Sfs2X.Entities.Data.Vec3D>(l, 2, out v);
            self.AOIEntryPoint = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    ////--------------------------------------------------------------------------------------

    [UnityEngine.Scripting.Preserve]
    public static void reg(System.IntPtr l)
    {
        // Gets the type table for the Lua name "SFSUser"; every addMember call below writes into
        // it.
        SLua.LuaObject.getTypeTable(l, "SFSUser");
        // Functions registered by delegate alone; the static FromSFSArray_s is added through the
        // same call as the instance functions.
        SLua.LuaObject.addMember(l, IsJoinedInRoom);
        SLua.LuaObject.addMember(l, IsGuest);
        SLua.LuaObject.addMember(l, IsStandardUser);
        SLua.LuaObject.addMember(l, IsModerator);
        SLua.LuaObject.addMember(l, IsAdmin);
        SLua.LuaObject.addMember(l, GetPlayerId);
        SLua.LuaObject.addMember(l, SetPlayerId);
        SLua.LuaObject.addMember(l, RemovePlayerId);
        SLua.LuaObject.addMember(l, IsPlayerInRoom);
        SLua.LuaObject.addMember(l, IsSpectatorInRoom);
        SLua.LuaObject.addMember(l, GetVariables);
        SLua.LuaObject.addMember(l, GetVariable);
        SLua.LuaObject.addMember(l, SetVariable);
        SLua.LuaObject.addMember(l, SetVariables);
        SLua.LuaObject.addMember(l, ContainsVariable);
        SLua.LuaObject.addMember(l, FromSFSArray_s);

        // Properties are registered by name with a getter and a setter, where a null setter makes
        // the property read-only from Lua.
        SLua.LuaObject.addMember(l, "Id", get_Id, null, true);
        SLua.LuaObject.addMember(l, "Name", get_Name, null, true);
        SLua.LuaObject.addMember(l, "PlayerId", get_PlayerId, null, true);
        // PrivilegeId, UserManager, Properties and AOIEntryPoint are the only members given
        // setters.
        SLua.LuaObject.addMember(l, "PrivilegeId", get_PrivilegeId, set_PrivilegeId, true);
        SLua.LuaObject.addMember(l, "IsPlayer", get_IsPlayer, null, true);
        SLua.LuaObject.addMember(l, "IsSpectator", get_IsSpectator, null, true);
        SLua.LuaObject.addMember(l, "IsItMe", get_IsItMe, null, true);
        SLua.LuaObject.addMember(l, "UserManager", get_UserManager, set_UserManager, true);
        SLua.LuaObject.addMember(l, "Properties", get_Properties, set_Properties, true);
        SLua.LuaObject.addMember(l, "AOIEntryPoint", get_AOIEntryPoint, set_AOIEntryPoint, true);
        // Runs after every member has been added, so the finished table is bound to the
        // constructor and to the SFSUser System.Type.
        SLua.LuaObject.createTypeMetatable(l, constructor, typeof(Sfs2X.Entities.SFSUser));
    }
}
