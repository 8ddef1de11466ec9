namespace SLua {
    /// <summary>
    /// Listed by BindCustom so scripts see the name SLua.Lua; nothing calls any member of it.
    /// </summary>
    public class Lua {
    }
}
