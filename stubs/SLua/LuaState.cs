// Stand-in for SLua.LuaState (SLua): the one shared Lua state, its type system, the require loader and the binder start-up.
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using static SLua.LuaDLL;

namespace SLua
{
	public class LuaState
	{
		public delegate byte[] LoaderDelegate(string fn);
		public static LoaderDelegate loaderDelegate;
		static LuaState _main;
		static readonly LuaCSFunction loaderF = loader;
		/// <summary>
		/// The first read builds and binds the state, while SLua's main only returns a state
		/// already constructed.
		/// </summary>
		public static LuaState main { get { if (_main == null) { _main = new LuaState(); _main.bind(); } return _main; } }
		public readonly IntPtr L;

		// Types live on the Lua side: wrappers return (true, results...) or (false, message), and chk raises the latter.
		const string Boot = @"
local gcf, tostr, eqf, ld = ...
local types, metas, cache = {}, {}, setmetatable({}, {__mode = 'v'})
local function chk(ok, ...) if ok then return ... end error((...), 0) end
local function wrap(f) return function(...) return chk(f(...)) end end
local function find(t, k, i)
  local s = t
  while s do
    local v = s.m[i][k]
    if v ~= nil then return v end
    v = s.p[i][k]
    if v then return nil, v end
    s = types[s.pid]
  end
  if i then return find(t, k, false) end
end
local function missing(k) error(""field or property '"" .. tostring(k) .. ""' does not exist"", 3) end
local function get(t, o, k, i)
  local v, p = find(t, k, i)
  if v ~= nil then return v end
  if p then return chk(p[2](o)) end
  if i then missing(k) end
end
local function set(t, o, k, v, i)
  local _, p = find(t, k, i)
  if p and p[3] then return chk(p[3](o, v)) end
  if p then error(""property '"" .. k .. ""' is read-only"", 2) end
  if i then missing(k) end
  rawset(o, k, v)
end
local function publish(n, c)
  local t, last = _G
  for s in n:gmatch('[^%.]+') do
    if last then local x = rawget(t, last) if x == nil then x = {} rawset(t, last, x) end t = x end
    last = s
  end
  rawset(t, last, c)
end
local function mktype(id, names, ctor, ms, ps, pid, ty)
  local t = {m = {[true] = {}, [false] = {}}, p = {[true] = {}, [false] = {}}, pid = pid}
  for _, m in ipairs(ms) do t.m[not m[3]][m[1]] = wrap(m[2]) end
  for _, p in ipairs(ps) do t.p[p[4]][p[1]] = p end
  local cls = setmetatable({__type = ty}, {
    __index = function(c, k) return get(t, c, k, false) end,
    __newindex = function(c, k, v) return set(t, c, k, v, false) end,
    __call = ctor and function(c, ...) return chk(ctor(c, ...)) end})
  types[id] = t
  metas[id] = {__name = names[1], __gc = gcf,
    __tostring = function(o) return chk(tostr(o)) end, __eq = function(a, b) return chk(eqf(a, b)) end,
    __index = function(o, k) return get(t, o, k, true) end, __newindex = function(o, k, v) return set(t, o, k, v, true) end}
  for _, n in ipairs(names) do publish(n, cls) end
end
table.insert(package.searchers, 2, function(n) return chk(ld(n)) end)
return mktype, metas, cache";

		/// <summary>
		/// The constructor is private here, so main is the only state, while SLua's constructor is
		/// public.
		/// </summary>
		LuaState()
		{
			L = luaL_newstate();
			luaL_openlibs(L);
			load(L, Encoding.UTF8.GetBytes(Boot), "slua");
			LuaObject.pushFunction(L, LuaObject.gcF);
			LuaObject.pushFunction(L, LuaObject.tostrF);
			LuaObject.pushFunction(L, LuaObject.eqF);
			LuaObject.pushFunction(L, loaderF);
			lua_pcallk(L, 4, 3, 0, IntPtr.Zero, IntPtr.Zero);
			LuaObject.cacheRef = luaL_ref(L, LUA_REGISTRYINDEX);
			LuaObject.metasRef = luaL_ref(L, LUA_REGISTRYINDEX);
			LuaObject.mkRef = luaL_ref(L, LUA_REGISTRYINDEX);
		}

		// Start-up: every [LuaBinder] class of the loaded assemblies (and those they reference), in its order.
		void bind()
		{
			LuaObject.getTypeTable(L, null);
			LuaObject.createTypeMetatable(L, null, typeof(object));
			var asms = AppDomain.CurrentDomain.GetAssemblies().ToList();
			foreach (var a in asms.ToArray())
				foreach (var r in a.GetReferencedAssemblies())
					if (!r.Name.StartsWith("System") && !r.Name.StartsWith("Microsoft") && !asms.Any(x => x.GetName().Name == r.Name))
						try { asms.Add(Assembly.Load(r)); } catch (Exception) { }
			var binders = asms.Where(a => a == typeof(LuaState).Assembly || a.GetReferencedAssemblies().Any(r => r.Name == "SLua"))
				.SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
				.Where(t => t.GetCustomAttribute<LuaBinderAttribute>() != null).OrderBy(t => t.GetCustomAttribute<LuaBinderAttribute>().order);
			foreach (var t in binders)
				foreach (Action<IntPtr> reg in (Action<IntPtr>[])t.GetMethod("GetBindList").Invoke(null, null))
					try { reg(L); } catch (Exception e) { UnityEngine.Debug.LogError("Lua bind " + reg.Method.DeclaringType + ": " + e.Message); }
		}

		static int load(IntPtr l, byte[] b, string name)
		{
			int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
			return luaL_loadbufferx(l, skip == 0 ? b : b.Skip(skip).ToArray(), (UIntPtr)(b.Length - skip), "@" + name, null);
		}

		static int loader(IntPtr l)
		{
			try
			{
				string n = lua_tostring(l, 1);
				// Without a loaderDelegate nothing is found here, whereas SLua falls back to
				// loading the script from Resources.
				byte[] b = loaderDelegate?.Invoke(n);
				lua_pushboolean(l, 1);
				if (b == null) lua_pushstring(l, "\n\tno file '" + n + "' from the loader");
				else if (load(l, b, n) != 0) throw new Exception(lua_tostring(l, -1));
				return 2;
			}
			catch (Exception e) { return LuaObject.error(l, e); }
		}

		// Calls the function at top+1 with the nargs values above it; a Lua error becomes a C# exception.
		internal static object[] pcall(IntPtr l, int top, int nargs)
		{
			LuaVar.collect(l);
			if (lua_pcallk(l, nargs, -1, 0, IntPtr.Zero, IntPtr.Zero) != 0)
			{
				string e = lua_tostring(l, -1);
				lua_settop(l, top);
				throw new Exception(e);
			}
			var r = new object[lua_gettop(l) - top];
			for (int i = 0; i < r.Length; i++) r[i] = LuaObject.toObject(l, top + 1 + i);
			lua_settop(l, top);
			return r;
		}

		internal static object[] pcall(IntPtr l, int top, object[] args)
		{
			args = args ?? new object[0];
			foreach (object a in args) LuaObject.pushValue(l, a);
			return pcall(l, top, args.Length);
		}

		internal static object one(object[] r) { return r.Length == 0 ? null : r.Length == 1 ? r[0] : r; }

		internal object[] run(byte[] bytes, string chunkName, params object[] args)
		{
			int top = lua_gettop(L);
			if (load(L, bytes, chunkName) != 0)
			{
				string e = lua_tostring(L, -1);
				lua_settop(L, top);
				throw new Exception(e);
			}
			return pcall(L, top, args);
		}

		/// <summary>
		/// This gives every result as an array, while SLua's doString returns a single object.
		/// </summary>
		public object[] doString(string code, string chunkName = "chunk") { return run(Encoding.UTF8.GetBytes(code), chunkName); }
		/// <summary>
		/// This returns the value and throws on failure, while SLua's doBuffer returns a success
		/// flag with the value in an out argument.
		/// </summary>
		public object doBuffer(byte[] bytes, string chunkName) { return one(run(bytes, chunkName)); }

		/// <summary>
		/// This reads or writes a single global only, while SLua's indexer also follows dotted
		/// paths such as a.b.
		/// </summary>
		public object this[string name]
		{
			get { lua_getglobal(L, name); object o = LuaObject.toObject(L, -1); lua_pop(L, 1); return o; }
			set { LuaObject.pushValue(L, value); lua_setglobal(L, name); }
		}
	}
}
