// Stand-in for SLua.LuaDLL (SLua): P/Invoke into the native Lua 5.4 library that the KeraLua package ships.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SLua
{
	public static class LuaDLL
	{
		/// <summary>
		/// SLua binds its own slua native library; this binds the stock lua54 library, so only Lua
		/// 5.4 C API entry points are reachable.
		/// </summary>
		const string LUADLL = "lua54";
		public const int LUA_REGISTRYINDEX = -1001000;
		/// <summary>
		/// These are plain int constants, while SLua's lua_type returns a LuaTypes enum; the values
		/// follow Lua's own type numbering.
		/// </summary>
		public const int TNIL = 0, TBOOLEAN = 1, TLIGHTUSERDATA = 2, TNUMBER = 3, TSTRING = 4, TTABLE = 5, TFUNCTION = 6, TUSERDATA = 7, TTHREAD = 8;
		[DllImport(LUADLL)] public static extern IntPtr luaL_newstate();
		[DllImport(LUADLL)] public static extern void luaL_openlibs(IntPtr l);
		[DllImport(LUADLL)] public static extern int lua_gettop(IntPtr l);
		[DllImport(LUADLL)] public static extern void lua_settop(IntPtr l, int i);
		[DllImport(LUADLL)] public static extern void lua_pushvalue(IntPtr l, int i);
		[DllImport(LUADLL)] public static extern void lua_copy(IntPtr l, int from, int to);
		[DllImport(LUADLL)] public static extern IntPtr lua_topointer(IntPtr l, int i);
		[DllImport(LUADLL)] public static extern int lua_type(IntPtr l, int i);
		[DllImport(LUADLL)] public static extern int lua_toboolean(IntPtr l, int i);
		[DllImport(LUADLL)] public static extern double lua_tonumberx(IntPtr l, int i, out int isnum);
		[DllImport(LUADLL)] public static extern long lua_tointegerx(IntPtr l, int i, out int isnum);
		[DllImport(LUADLL)] public static extern int lua_isinteger(IntPtr l, int i);
		[DllImport(LUADLL)] static extern IntPtr lua_tolstring(IntPtr l, int i, out UIntPtr len);
		[DllImport(LUADLL)] public static extern IntPtr lua_touserdata(IntPtr l, int i);
		[DllImport(LUADLL)] public static extern void lua_pushnil(IntPtr l);
		[DllImport(LUADLL)] public static extern void lua_pushboolean(IntPtr l, int b);
		[DllImport(LUADLL)] public static extern void lua_pushinteger(IntPtr l, long n);
		[DllImport(LUADLL)] public static extern void lua_pushnumber(IntPtr l, double n);
		[DllImport(LUADLL)] static extern IntPtr lua_pushlstring(IntPtr l, byte[] s, UIntPtr len);
		[DllImport(LUADLL)] public static extern void lua_pushcclosure(IntPtr l, IntPtr f, int n);
		[DllImport(LUADLL)] public static extern IntPtr lua_newuserdatauv(IntPtr l, UIntPtr size, int nuv);
		[DllImport(LUADLL)] public static extern void lua_createtable(IntPtr l, int narr, int nrec);
		[DllImport(LUADLL)] public static extern int lua_rawgeti(IntPtr l, int i, long n);
		[DllImport(LUADLL)] public static extern void lua_rawseti(IntPtr l, int i, long n);
		[DllImport(LUADLL)] public static extern int lua_rawget(IntPtr l, int i);
		[DllImport(LUADLL)] public static extern void lua_rawset(IntPtr l, int i);
		[DllImport(LUADLL)] public static extern UIntPtr lua_rawlen(IntPtr l, int i);
		[DllImport(LUADLL)] public static extern int lua_next(IntPtr l, int i);
		[DllImport(LUADLL)] public static extern int lua_setmetatable(IntPtr l, int i);
		[DllImport(LUADLL)] public static extern int lua_getglobal(IntPtr l, string n);
		[DllImport(LUADLL)] public static extern void lua_setglobal(IntPtr l, string n);
		[DllImport(LUADLL)] public static extern int luaL_ref(IntPtr l, int t);
		[DllImport(LUADLL)] public static extern void luaL_unref(IntPtr l, int t, int r);
		[DllImport(LUADLL)] public static extern int luaL_loadbufferx(IntPtr l, byte[] b, UIntPtr sz, string name, string mode);
		[DllImport(LUADLL)] public static extern int lua_pcallk(IntPtr l, int nargs, int nres, int msgh, IntPtr ctx, IntPtr k);
		[DllImport(LUADLL)] public static extern IntPtr lua_newthread(IntPtr l);
		[DllImport(LUADLL)] public static extern int lua_resume(IntPtr l, IntPtr from, int nargs, out int nres);
		[DllImport(LUADLL)] public static extern void lua_xmove(IntPtr from, IntPtr to, int n);

		public static void lua_pop(IntPtr l, int n) { lua_settop(l, -n - 1); }
		public static void lua_pushstring(IntPtr l, string s)
		{
			if (s == null) { lua_pushnil(l); return; }
			lua_pushbytes(l, Encoding.UTF8.GetBytes(s));
		}
		public static void lua_pushbytes(IntPtr l, byte[] b) { lua_pushlstring(l, b, (UIntPtr)b.Length); }
		public static byte[] lua_tobytes(IntPtr l, int i)
		{
			lua_pushvalue(l, i); // converts a number on a copy, never in the caller's slot
			IntPtr p = lua_tolstring(l, -1, out UIntPtr len);
			byte[] b = null;
			if (p != IntPtr.Zero) { b = new byte[(int)len]; Marshal.Copy(p, b, 0, b.Length); }
			lua_pop(l, 1);
			return b;
		}
		public static string lua_tostring(IntPtr l, int i)
		{
			byte[] b = lua_tobytes(l, i);
			return b == null ? null : Encoding.UTF8.GetString(b);
		}
		// Unlike the C macro this throws a C# exception, which the wrapper turns into a Lua error.
		public static long luaL_checkinteger(IntPtr l, int i)
		{
			long v = lua_tointegerx(l, i, out int ok);
			if (ok == 0) throw new ArgumentException(string.Format("bad argument #{0} (integer expected, got {1})", i, LuaObject.typeName(l, i)));
			return v;
		}
	}
}
