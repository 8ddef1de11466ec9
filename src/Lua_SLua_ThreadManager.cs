using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_SLua_ThreadManager : LuaObject
{
	/// <summary>
	/// Lua binding for ThreadManager; only AddEvent and Install are exposed, since the other
	/// members are private.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	public static int AddEvent(IntPtr l)
	{
		try
		{
			SLua.ThreadManager self = (SLua.ThreadManager)checkSelf(l);
			ThreadEvent threadEvent;
			checkType<ThreadEvent>(l, 2, out threadEvent);
			Action<NotiData> listener;
			// The Lua function becomes an Action<NotiData>, so it is run later on the download
			// threads for each event of the download, and not at once.
			checkDelegate<Action<NotiData>>(l, 3, out listener);
			self.AddEvent(threadEvent, listener);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	public static int get_Install(IntPtr l)
	{
		try
		{
			pushValue(l, true);
			// The ThreadManager that FacadeManager.Init created, null before Init.
			pushValue(l, SLua.ThreadManager.Install);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[Preserve]
	public static void reg(IntPtr l)
	{
		getTypeTable(l, "SLua.ThreadManager");
		addMember(l, AddEvent);
		// Read-only static property with no setter.
		addMember(l, "Install", get_Install, null, false);
		createTypeMetatable(l, null, typeof(SLua.ThreadManager), typeof(UnityEngine.MonoBehaviour));
	}
}
