// Stand-in for SLua.LuaObject (SLua): argument checks, value pushes and type registration used by the Lua_* wrappers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using static SLua.LuaDLL;

namespace SLua
{
	public class LuaObject
	{
		class Pending { public string name; public List<object[]> members = new List<object[]>(), props = new List<object[]>(); }
		static Pending pending;
		static readonly HashSet<Delegate> keep = new HashSet<Delegate>(); // native code holds pointers to these
		static readonly Dictionary<int, object> objs = new Dictionary<int, object>();
		static readonly Dictionary<object, int> ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
		static readonly Dictionary<Type, int> typeIds = new Dictionary<Type, int>();
		static readonly HashSet<Type> registered = new HashSet<Type> { typeof(object) };
		static readonly Dictionary<Type, int> metaOf = new Dictionary<Type, int>();
		static readonly Dictionary<(IntPtr, Type), Delegate> delegates = new Dictionary<(IntPtr, Type), Delegate>();
		static int nextId;
		internal static int mkRef, metasRef, cacheRef;
		internal static readonly LuaCSFunction gcF = gc, tostrF = tostr, eqF = eq;

		internal static int typeId(Type t)
		{
			if (!typeIds.TryGetValue(t, out int id)) typeIds[t] = id = typeIds.Count + 1;
			return id;
		}

		/// <summary>
		/// In this stub, getTypeTable only starts a pending record and leaves the Lua stack
		/// untouched, while SLua's getTypeTable builds the type's tables on the stack at once. Here
		/// the members and properties reach Lua only when createTypeMetatable sends them together,
		/// so calling addMember without a preceding getTypeTable throws on the null record.
		/// </summary>
		public static void getTypeTable(IntPtr l, string t) { pending = new Pending { name = t }; }

		public static void addMember(IntPtr l, LuaCSFunction f)
		{
			string n = f.Method.Name;
			bool st = n.EndsWith("_s");
			pending.members.Add(new object[] { st ? n.Substring(0, n.Length - 2) : n, f, st });
		}

		public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool instance)
		{
			pending.props.Add(new object[] { name, get, set, instance });
		}

		public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self, Type parent = null)
		{
			Pending p = pending;
			pending = null;
			int top = lua_gettop(l);
			lua_rawgeti(l, LUA_REGISTRYINDEX, mkRef);
			lua_pushinteger(l, typeId(self));
			var names = new List<object>();
			string full = self.FullName.Replace('+', '.');
			if (p.name != null) names.Add(p.name);
			if (p.name != null && full != p.name && full.IndexOfAny(new[] { '`', '[' }) < 0) names.Add(full);
			pushValue(l, names.ToArray());
			pushFunction(l, con);
			pushList(l, p.members);
			pushList(l, p.props);
			if (parent != null) lua_pushinteger(l, typeId(parent)); else lua_pushnil(l);
			pushValue(l, self);
			LuaState.pcall(l, top, 7);
			registered.Add(self);
			metaOf.Clear();
		}

		static void pushList(IntPtr l, List<object[]> list)
		{
			lua_createtable(l, list.Count, 0);
			for (int i = 0; i < list.Count; i++)
			{
				object[] e = list[i];
				lua_createtable(l, e.Length, 0);
				for (int j = 0; j < e.Length; j++)
				{
					if (e[j] is LuaCSFunction f) pushFunction(l, f); else pushValue(l, e[j]);
					lua_rawseti(l, -2, j + 1);
				}
				lua_rawseti(l, -2, i + 1);
			}
		}

		internal static void pushFunction(IntPtr l, LuaCSFunction f)
		{
			if (f == null) { lua_pushnil(l); return; }
			keep.Add(f);
			lua_pushcclosure(l, Marshal.GetFunctionPointerForDelegate(f), 0);
		}

		public static int error(IntPtr l, Exception e)
		{
			while (e is System.Reflection.TargetInvocationException && e.InnerException != null) e = e.InnerException;
			return error(l, e.Message);
		}

		public static int error(IntPtr l, string err)
		{
			lua_pushboolean(l, 0);
			lua_pushstring(l, err);
			return 2;
		}

		public static void pushEnum(IntPtr l, int e) { lua_pushinteger(l, e); }

		public static void pushValue(IntPtr l, object o)
		{
			if (o == null || o is UnityEngine.Object u && u == null) { lua_pushnil(l); return; }
			switch (o)
			{
				case bool b: lua_pushboolean(l, b ? 1 : 0); return;
				case string s: lua_pushstring(l, s); return;
				case LuaVar v: v.push(l); return;
				case byte[] bytes: lua_pushbytes(l, bytes); return;
				case Array a:
					lua_createtable(l, a.Length, 0);
					for (int i = 0; i < a.Length; i++) { pushValue(l, a.GetValue(i)); lua_rawseti(l, -2, i + 1); }
					return;
			}
			TypeCode c = Type.GetTypeCode(o.GetType());
			if (c >= TypeCode.Char && c <= TypeCode.UInt64) lua_pushinteger(l, o is ulong ul ? unchecked((long)ul) : Convert.ToInt64(o));
			else if (c >= TypeCode.Single && c <= TypeCode.Decimal) lua_pushnumber(l, Convert.ToDouble(o));
			else pushObject(l, o);
		}

		static void pushObject(IntPtr l, object o)
		{
			Type t = o.GetType();
			bool vt = t.IsValueType;
			if (!vt && ids.TryGetValue(o, out int id))
			{
				lua_rawgeti(l, LUA_REGISTRYINDEX, cacheRef);
				bool hit = lua_rawgeti(l, -1, id) == TUSERDATA;
				lua_copy(l, -1, -2);
				lua_pop(l, 1);
				if (hit) return;
				lua_pop(l, 1);
			}
			id = ++nextId;
			objs[id] = o;
			if (!vt) ids[o] = id;
			Marshal.WriteInt32(lua_newuserdatauv(l, (UIntPtr)4, 0), id);
			lua_rawgeti(l, LUA_REGISTRYINDEX, metasRef);
			lua_rawgeti(l, -1, metaId(t));
			lua_copy(l, -1, -2);
			lua_pop(l, 1);
			lua_setmetatable(l, -2);
			if (vt) return;
			lua_rawgeti(l, LUA_REGISTRYINDEX, cacheRef);
			lua_pushvalue(l, -2);
			lua_rawseti(l, -2, id);
			lua_pop(l, 1);
		}

		static int metaId(Type t)
		{
			if (metaOf.TryGetValue(t, out int id)) return id;
			Type b = t;
			while (!registered.Contains(b)) b = b.BaseType ?? typeof(object);
			return metaOf[t] = typeId(b);
		}

		static int gc(IntPtr l)
		{
			int id = Marshal.ReadInt32(lua_touserdata(l, 1));
			if (objs.Remove(id, out object o) && ids.TryGetValue(o, out int cur) && cur == id) ids.Remove(o);
			return 0;
		}

		static int tostr(IntPtr l)
		{
			try { lua_pushboolean(l, 1); lua_pushstring(l, toObj(l, 1)?.ToString()); return 2; }
			catch (Exception e) { return error(l, e); }
		}

		static int eq(IntPtr l)
		{
			try { bool e = Equals(toObj(l, 1), toObj(l, 2)); lua_pushboolean(l, 1); lua_pushboolean(l, e ? 1 : 0); return 2; }
			catch (Exception e) { return error(l, e); }
		}

		static object toObj(IntPtr l, int p)
		{
			if (lua_type(l, p) != TUSERDATA || (int)lua_rawlen(l, p) != 4) return null;
			objs.TryGetValue(Marshal.ReadInt32(lua_touserdata(l, p)), out object o);
			return o;
		}

		internal static string typeName(IntPtr l, int p)
		{
			int t = lua_type(l, p);
			object o = toObj(l, p);
			return o != null ? o.GetType().Name : t < 0 ? "no value" : new[] { "nil", "boolean", "userdata", "number", "string", "table", "function", "userdata", "thread" }[t];
		}

		public static object toObject(IntPtr l, int p)
		{
			switch (lua_type(l, p))
			{
				case TBOOLEAN: return lua_toboolean(l, p) != 0;
				case TNUMBER: return lua_isinteger(l, p) != 0 ? (object)lua_tointegerx(l, p, out _) : lua_tonumberx(l, p, out _);
				case TSTRING: return lua_tostring(l, p);
				case TTABLE: return new LuaTable(l, p);
				case TFUNCTION: return new LuaFunction(l, p);
				case TUSERDATA: return toObj(l, p);
				default: return null;
			}
		}

		public static object checkSelf(IntPtr l)
		{
			object o = toObj(l, 1);
			if (o == null || o is UnityEngine.Object u && u == null) throw new ArgumentException("arg 1 expect self, but get " + typeName(l, 1));
			return o;
		}

		public static object checkVar(IntPtr l, int p, Type t)
		{
			if (p < 0 && p > LUA_REGISTRYINDEX) p = lua_gettop(l) + p + 1;
			int lt = lua_type(l, p);
			if (t == typeof(object)) return toObject(l, p);
			Type u = Nullable.GetUnderlyingType(t) ?? t;
			if (lt <= TNIL)
			{
				if (!t.IsValueType || u != t) return null;
			}
			else if (u == typeof(string)) { if (lt == TSTRING || lt == TNUMBER) return lua_tostring(l, p); }
			else if (u == typeof(byte[]) && lt == TSTRING) return lua_tobytes(l, p);
			else if (u == typeof(bool)) { if (lt == TBOOLEAN) return lua_toboolean(l, p) != 0; }
			else if (u.IsPrimitive || u.IsEnum || u == typeof(decimal))
			{
				TypeCode c = Type.GetTypeCode(u);
				int ok;
				if (c >= TypeCode.Single) { double d = lua_tonumberx(l, p, out ok); if (ok != 0) return Convert.ChangeType(d, u); }
				else
				{
					long n = lua_tointegerx(l, p, out ok);
					if (ok != 0) return u.IsEnum ? Enum.ToObject(u, n) : Convert.ChangeType(n, u);
				}
			}
			else if (u == typeof(LuaFunction)) { if (lt == TFUNCTION) return new LuaFunction(l, p); }
			else if (u == typeof(LuaTable)) { if (lt == TTABLE) return new LuaTable(l, p); }
			else if (typeof(Delegate).IsAssignableFrom(u) && lt == TFUNCTION)
			{
				var key = (lua_topointer(l, p), u);
				if (!delegates.TryGetValue(key, out Delegate d)) delegates[key] = d = makeDelegate(u, new LuaFunction(l, p));
				return d;
			}
			else if (u == typeof(Type) && lt == TSTRING)
			{
				string n = lua_tostring(l, p);
				Type r = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(n)).FirstOrDefault(x => x != null);
				if (r != null) return r;
			}
			else if (u == typeof(Type) && lt == TTABLE)
			{
				lua_pushstring(l, "__type");
				lua_rawget(l, p);
				object r = toObj(l, -1);
				lua_pop(l, 1);
				if (r != null) return r;
			}
			else if (u.IsArray && lt == TTABLE)
			{
				int n = (int)lua_rawlen(l, p);
				Array a = Array.CreateInstance(u.GetElementType(), n);
				for (int i = 0; i < n; i++)
				{
					lua_rawgeti(l, p, i + 1);
					a.SetValue(checkVar(l, -1, u.GetElementType()), i);
					lua_pop(l, 1);
				}
				return a;
			}
			object o = toObj(l, p);
			if (o != null && u.IsInstanceOfType(o)) return o;
			throw new ArgumentException(string.Format("bad argument #{0} ({1} expected, got {2})", p, u.Name, typeName(l, p)));
		}

		public static bool checkType<T>(IntPtr l, int p, out T v) { v = (T)checkVar(l, p, typeof(T)); return true; }
		public static bool checkValueType<T>(IntPtr l, int p, out T v) where T : struct { v = (T)checkVar(l, p, typeof(T)); return true; }
		public static bool checkDelegate<T>(IntPtr l, int p, out T v) { v = (T)checkVar(l, p, typeof(T)); return true; }
		public static bool checkArray<T>(IntPtr l, int p, out T[] v) { v = (T[])checkVar(l, p, typeof(T[])); return true; }
		public static bool checkParams<T>(IntPtr l, int p, out T[] v)
		{
			v = new T[Math.Max(0, lua_gettop(l) - p + 1)];
			for (int i = 0; i < v.Length; i++) v[i] = (T)checkVar(l, p + i, typeof(T));
			return true;
		}

		public static object convert(object o, Type t)
		{
			if (o == null || t.IsInstanceOfType(o)) return o == null && t.IsValueType ? Activator.CreateInstance(t) : o;
			return t.IsEnum ? Enum.ToObject(t, o) : Convert.ChangeType(o, t);
		}

		// A Lua function as a C# delegate of type t: its arguments go to the function, its first result comes back.
		static Delegate makeDelegate(Type t, LuaFunction f)
		{
			var inv = t.GetMethod("Invoke");
			var ps = inv.GetParameters().Select(x => Expression.Parameter(x.ParameterType)).ToArray();
			Expression body = Expression.Call(Expression.Constant(f), typeof(LuaFunction).GetMethod("call"),
				Expression.NewArrayInit(typeof(object), ps.Select(x => Expression.Convert(x, typeof(object)))));
			if (inv.ReturnType != typeof(void))
				body = Expression.Convert(Expression.Call(typeof(LuaObject).GetMethod("convert"), body, Expression.Constant(inv.ReturnType)), inv.ReturnType);
			return Expression.Lambda(t, body, ps).Compile();
		}
	}
}
