// Stand-in for SLua.LuaVar, LuaFunction, LuaTable and LuaThreadWrapper (SLua): references to Lua values held by C#.
using System;
using static SLua.LuaDLL;

namespace SLua
{
	public class LuaVar
	{
		static readonly System.Collections.Concurrent.ConcurrentQueue<int> dead = new System.Collections.Concurrent.ConcurrentQueue<int>();
		readonly int @ref;
		internal LuaVar(IntPtr l, int p) { lua_pushvalue(l, p); @ref = luaL_ref(l, LUA_REGISTRYINDEX); }
		internal void push(IntPtr l) { lua_rawgeti(l, LUA_REGISTRYINDEX, @ref); }
		// Finalizers run on another thread: they queue the reference, which the Lua thread frees later.
		~LuaVar() { dead.Enqueue(@ref); }
		internal static void collect(IntPtr l) { while (dead.TryDequeue(out int r)) luaL_unref(l, LUA_REGISTRYINDEX, r); }
	}

	public class LuaFunction : LuaVar
	{
		internal LuaFunction(IntPtr l, int p) : base(l, p) { }
		// Runs on the main state; returns null, the one result, or an object[] of several.
		public object call(params object[] args)
		{
			IntPtr l = LuaState.main.L;
			int top = lua_gettop(l);
			push(l);
			return LuaState.one(LuaState.pcall(l, top, args));
		}
	}

	public class LuaTable : LuaVar
	{
		internal LuaTable(IntPtr l, int p) : base(l, p) { }
		object get(object k)
		{
			IntPtr l = LuaState.main.L;
			push(l);
			LuaObject.pushValue(l, k);
			lua_rawget(l, -2);
			object o = LuaObject.toObject(l, -1);
			lua_pop(l, 2);
			return o;
		}
		void set(object k, object v)
		{
			IntPtr l = LuaState.main.L;
			push(l);
			LuaObject.pushValue(l, k);
			LuaObject.pushValue(l, v);
			lua_rawset(l, -3);
			lua_pop(l, 1);
		}
		public object this[string k] { get { return get(k); } set { set(k, value); } }
		public object this[int k] { get { return get(k); } set { set(k, value); } }
	}

	// A Lua coroutine running a function: each Resume runs it to its next yield.
	public class LuaThreadWrapper
	{
		IntPtr T;
		readonly int tref;
		public LuaThreadWrapper(LuaFunction func)
		{
			IntPtr l = LuaState.main.L;
			T = lua_newthread(l);
			tref = luaL_ref(l, LUA_REGISTRYINDEX);
			func.push(T);
		}

		// False once the function has returned; yielded gets the first value it yields; args become the yield's results.
		public bool Resume(out object yielded, params object[] args)
		{
			yielded = null;
			if (T == IntPtr.Zero) return false;
			args = args ?? new object[0];
			foreach (object a in args) LuaObject.pushValue(T, a);
			int st = lua_resume(T, IntPtr.Zero, args.Length, out int n);
			if (st == 1)
			{
				if (n > 0) yielded = LuaObject.toObject(T, -n);
				lua_pop(T, n);
				return true;
			}
			string err = st == 0 ? null : lua_tostring(T, -1);
			T = IntPtr.Zero;
			luaL_unref(LuaState.main.L, LUA_REGISTRYINDEX, tref);
			if (err != null) throw new Exception(err);
			return false;
		}
	}
}
