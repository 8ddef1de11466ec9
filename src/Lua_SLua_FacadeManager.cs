/*
 * Exposes a FacadeManager component to Lua scripts by binding its methods and read-only properties
 * as Lua-callable functions. Each wrapper reads the Lua stack, where index 1 holds the target
 * object and later indexes hold the arguments. It converts those arguments to C# types, calls the
 * matching FacadeManager member, and pushes a success flag followed by any result. Exceptions are
 * caught and passed to the library's error routine rather than escaping into native Lua code. The
 * reg method builds the Lua type table from these wrappers, so it must run before scripts can use
 * the type.
 */
using System;
using SLua;


[UnityEngine.Scripting.Preserve]
public class Lua_SLua_FacadeManager : LuaObject
{
	public Lua_SLua_FacadeManager()
	{
	}

	[MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Init(IntPtr l)
	{
		try
		{
			// checkSelf resolves stack index 1 to the C# object bound to the Lua value; the cast
			// throws if that object is not a FacadeManager, and the throw lands in the catch
			// below.
			FacadeManager self = (FacadeManager)checkSelf(l);
			self.Init();
			// Even a void call pushes true so the script can see that the call succeeded; the
			// returned 1 tells Lua how many values were pushed.
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			// Any exception from argument conversion or from the wrapped call becomes a Lua error
			// here, so no normal result count is returned after a throw.
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetClientConfig(IntPtr l)
	{
		try
		{
			FacadeManager self = (FacadeManager)checkSelf(l);
			SLua.ConfigParser ret = self.GetClientConfig();
			// The method returns 2 because two values are pushed in order: the success flag first,
			// then the config object.
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DoMainLuaFile(IntPtr l)
	{
		try
		{
			FacadeManager self = (FacadeManager)checkSelf(l);
			System.String a1;
			// Arguments start at index 2 because index 1 is the FacadeManager itself; for
			// obj:DoMainLuaFile(path, cb), path sits at 2 and cb at 3.
			checkType(l, 2, out a1);
			System.Action a2;
			// The Lua function at index 3 is wrapped as a C# Action, so DoMainLuaFile can call
			// back into Lua later.
			checkDelegate(l, 3, out a2);
			SLua.LuaBehaviour ret = self.DoMainLuaFile(a1, a2);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RegisterCommand(IntPtr l)
	{
		try
		{
			FacadeManager self = (FacadeManager)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			System.Type a2;
			checkType(l, 3, out a2);
			self.RegisterCommand(a1, a2);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RemoveCommand(IntPtr l)
	{
		try
		{
			FacadeManager self = (FacadeManager)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			self.RemoveCommand(a1);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int HasCommand(IntPtr l)
	{
		try
		{
			FacadeManager self = (FacadeManager)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			var ret = self.HasCommand(a1);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RegisterMultiCommand(IntPtr l)
	{
		try
		{
			FacadeManager self = (FacadeManager)checkSelf(l);
			System.Type a1;
			checkType(l, 2, out a1);
			System.String[] a2;
			// checkParams gathers every argument from index 3 onward into one array, so
			// RegisterMultiCommand(type, "a", "b") yields an array of two names.
			checkParams(l, 3, out a2);
			self.RegisterMultiCommand(a1, a2);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RemoveMultiCommand(IntPtr l)
	{
		try
		{
			FacadeManager self = (FacadeManager)checkSelf(l);
			System.String[] a1;
			// Here the names start at index 2 because no Type argument comes before them.
			checkParams(l, 2, out a1);
			self.RemoveMultiCommand(a1);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SendMessageCommand(IntPtr l)
	{
		try
		{
			FacadeManager self = (FacadeManager)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			System.Object a2;
			checkType(l, 3, out a2);
			self.SendMessageCommand(a1, a2);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SendFindRoomCommand(IntPtr l)
	{
		try
		{
			FacadeManager self = (FacadeManager)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			Sfs2X.Entities.Room[] a2;
			// Unlike checkParams, checkArray expects a single Lua table at index 3 and converts
			// its elements into Room entries.
			checkArray(l, 3, out a2);
			self.SendFindRoomCommand(a1, a2);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SendJoinRoomCommand(IntPtr l)
	{
		try
		{
			FacadeManager self = (FacadeManager)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			Sfs2X.Entities.SFSRoom a2;
			checkType(l, 3, out a2);
			self.SendJoinRoomCommand(a1, a2);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SendResponseCommand(IntPtr l)
	{
		try
		{
			FacadeManager self = (FacadeManager)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			Sfs2X.Entities.Data.SFSObject a2;
			checkType(l, 3, out a2);
			self.SendResponseCommand(a1, a2);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddTestInfo(IntPtr l)
	{
		try
		{
			FacadeManager self = (FacadeManager)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			self.AddTestInfo(a1);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Install(IntPtr l)
	{
		try
		{
			// Install is static, so no object is read from the stack, and this getter pushes the
			// shared value directly.
			pushValue(l, true);
			pushValue(l, FacadeManager.Install);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Network(IntPtr l)
	{
		try
		{
			FacadeManager self = (FacadeManager)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.Network);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Resource(IntPtr l)
	{
		try
		{
			FacadeManager self = (FacadeManager)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.Resource);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Thread(IntPtr l)
	{
		try
		{
			FacadeManager self = (FacadeManager)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.Thread);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Download(IntPtr l)
	{
		try
		{
			FacadeManager self = (FacadeManager)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.Download);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_AudioManager(IntPtr l)
	{
		try
		{
			FacadeManager self = (FacadeManager)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.AudioManager);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_MainLua(IntPtr l)
	{
		try
		{
			FacadeManager self = (FacadeManager)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.MainLua);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l)
	{
		// getTypeTable opens the table for the Lua-side type name, each addMember below fills it,
		// and createTypeMetatable at the end completes it, so these calls must stay in this order.
		getTypeTable(l, "SLua.FacadeManager");
		addMember(l, Init);
		addMember(l, GetClientConfig);
		addMember(l, DoMainLuaFile);
		addMember(l, RegisterCommand);
		addMember(l, RemoveCommand);
		addMember(l, HasCommand);
		addMember(l, RegisterMultiCommand);
		addMember(l, RemoveMultiCommand);
		addMember(l, SendMessageCommand);
		addMember(l, SendFindRoomCommand);
		addMember(l, SendJoinRoomCommand);
		addMember(l, SendResponseCommand);
		addMember(l, AddTestInfo);
		// Passing null as the setter makes Install read-only from Lua; the false flag goes with
		// this getter reading a static member rather than calling checkSelf.
		addMember(l, "Install", get_Install, null, false);
		// These properties are instance members, so they are flagged true, and they are read-only
		// because no setter is passed.
		addMember(l, "Network", get_Network, null, true);
		addMember(l, "Resource", get_Resource, null, true);
		addMember(l, "Thread", get_Thread, null, true);
		addMember(l, "Download", get_Download, null, true);
		addMember(l, "AudioManager", get_AudioManager, null, true);
		addMember(l, "MainLua", get_MainLua, null, true);
		// MonoBehaviour is passed as the parent type, linking this type's metatable to the
		// MonoBehaviour binding.
		createTypeMetatable(l, null, typeof(SLua.FacadeManager), typeof(UnityEngine.MonoBehaviour));
	}
}
