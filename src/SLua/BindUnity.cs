using System;
namespace SLua
{
	/// <summary>
	/// The binder list of the engine's types. Its order 0 places it before BindCustom (3), so the
	/// project's wrappers that build on these types come after them.
	/// </summary>
	[LuaBinder(0)]
	public class BindUnity
	{
		public static Action<IntPtr>[] GetBindList()
		{
			Action<IntPtr>[] list = new Action<IntPtr>[]{
				Lua_UnityEngine_MonoBehaviour.reg
			};
			return list;
		}
	}
}
