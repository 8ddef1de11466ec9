// Stand-in for SLua's attributes and LuaCSFunction delegate (SLua).
using System;
using System.Runtime.InteropServices;

namespace SLua
{
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate int LuaCSFunction(IntPtr l);
	[AttributeUsage(AttributeTargets.Method)]
	public class MonoPInvokeCallbackAttribute : Attribute { public MonoPInvokeCallbackAttribute(Type t) { } }
	public class CustomLuaClassAttribute : Attribute { }
	public class DoNotToLuaAttribute : Attribute { }
	public class LuaBinderAttribute : Attribute
	{
		public int order;
		public LuaBinderAttribute(int order) { this.order = order; }
	}
}
