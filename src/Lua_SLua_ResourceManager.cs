/*
 * Exposes SLua.ResourceManager to Lua through SLua's calling convention. Each wrapper takes the
 * instance from Lua argument 1 and reads the remaining arguments by stack index. It then calls the
 * matching C# method and pushes true followed by any results, returning how many values it pushed.
 * reg builds the type table from these functions, so a wrapper added here does nothing until reg
 * also registers it.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_SLua_ResourceManager : LuaObject
{
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	public static int Initialize(IntPtr l)
	{
		try
		{
			// checkSelf takes argument 1, the object on the left of Lua's colon call, so real
			// arguments start at index 2 in every wrapper.
			SLua.ResourceManager self = (SLua.ResourceManager)checkSelf(l);
			// The coroutine is handed back to Lua unstarted; the caller has to run it for the
			// manifest to load.
			System.Collections.IEnumerator ret = self.Initialize();
			// Two values go back: the leading true, then the coroutine object itself.
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch (Exception e)
		{
			// Every catch turns the exception into a Lua error through error instead of letting it
			// cross the native callback boundary.
			return error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	public static int LoadScene(IntPtr l)
	{
		try
		{
			SLua.ResourceManager self = (SLua.ResourceManager)checkSelf(l);
			string sceneName;
			// LoadScene lowercases this name and appends "_scene.unity3d" to find the bundle, so
			// "Main" loads bundle "main_scene.unity3d" and level "Main".
			checkType(l, 2, out sceneName);
			self.LoadScene(sceneName);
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
	public static int LoadPrefab(IntPtr l)
	{
		try
		{
			SLua.ResourceManager self = (SLua.ResourceManager)checkSelf(l);
			string abName;
			checkType(l, 2, out abName);
			string assetName;
			checkType(l, 3, out assetName);
			SLua.ResourceManager.DelegateGameObject callback;
			// checkDelegate converts the Lua function at index 4 into a DelegateGameObject.
			// LoadPrefab invokes it only when the asset loads and is not null.
			checkDelegate<SLua.ResourceManager.DelegateGameObject>(l, 4, out callback);
			self.LoadPrefab(abName, assetName, callback);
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
	public static int LoadPrefabLua(IntPtr l)
	{
		try
		{
			SLua.ResourceManager self = (SLua.ResourceManager)checkSelf(l);
			string abName;
			checkType(l, 2, out abName);
			string assetName;
			checkType(l, 3, out assetName);
			LuaFunction callback;
			// Taken as a raw LuaFunction; LoadPrefabLua calls it with the prefab, not a clone.
			checkType(l, 4, out callback);
			self.LoadPrefabLua(abName, assetName, callback);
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
	public static int LoadPrefabToChild(IntPtr l)
	{
		try
		{
			SLua.ResourceManager self = (SLua.ResourceManager)checkSelf(l);
			UnityEngine.GameObject parent;
			// Because the parent takes index 2, the bundle name, asset name and callback shift to
			// indexes 3, 4 and 5.
			checkType<UnityEngine.GameObject>(l, 2, out parent);
			string abName;
			checkType(l, 3, out abName);
			string assetName;
			checkType(l, 4, out assetName);
			SLua.ResourceManager.DelegateGameObject callback;
			checkDelegate<SLua.ResourceManager.DelegateGameObject>(l, 5, out callback);
			self.LoadPrefabToChild(parent, abName, assetName, callback);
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
	public static int LoadPrefabToChildLua(IntPtr l)
	{
		try
		{
			SLua.ResourceManager self = (SLua.ResourceManager)checkSelf(l);
			UnityEngine.GameObject parent;
			checkType<UnityEngine.GameObject>(l, 2, out parent);
			string abName;
			checkType(l, 3, out abName);
			string assetName;
			checkType(l, 4, out assetName);
			LuaFunction callback;
			checkType(l, 5, out callback);
			// NGUITools.AddChild makes the clone under parent before the callback runs.
			self.LoadPrefabToChildLua(parent, abName, assetName, callback);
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
	public static int LoadTextureUrl(IntPtr l)
	{
		try
		{
			SLua.ResourceManager self = (SLua.ResourceManager)checkSelf(l);
			string url;
			checkType(l, 2, out url);
			SLua.ResourceManager.DelegateTexture callback;
			// The callback is given the texture only if the download produced one.
			checkDelegate<SLua.ResourceManager.DelegateTexture>(l, 3, out callback);
			// The url is used as given; LoadTexture below instead loads from a bundle.
			self.LoadTextureUrl(url, callback);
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
	public static int LoadTexture(IntPtr l)
	{
		try
		{
			SLua.ResourceManager self = (SLua.ResourceManager)checkSelf(l);
			string path;
			checkType(l, 2, out path);
			string name;
			checkType(l, 3, out name);
			SLua.ResourceManager.DelegateTexture callback;
			checkDelegate<SLua.ResourceManager.DelegateTexture>(l, 4, out callback);
			// The path is the bundle name and name the texture in it; a cached texture is given at
			// once.
			self.LoadTexture(path, name, callback);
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
	public static int LoadTextureLua(IntPtr l)
	{
		try
		{
			SLua.ResourceManager self = (SLua.ResourceManager)checkSelf(l);
			string path;
			checkType(l, 2, out path);
			string name;
			checkType(l, 3, out name);
			LuaFunction callback;
			checkType(l, 4, out callback);
			// LoadTextureLua wraps the Lua function in a DelegateTexture, so the cache hit and
			// miss paths behave as in LoadTexture.
			self.LoadTextureLua(path, name, callback);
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
	public static int LoadAudio(IntPtr l)
	{
		try
		{
			SLua.ResourceManager self = (SLua.ResourceManager)checkSelf(l);
			string abName;
			checkType(l, 2, out abName);
			string assetName;
			checkType(l, 3, out assetName);
			SLua.ResourceManager.DelegateAudioClip callback;
			checkDelegate<SLua.ResourceManager.DelegateAudioClip>(l, 4, out callback);
			// On a cache hit for this bundle and asset, the callback runs before this wrapper
			// returns; otherwise it runs from a later coroutine step.
			self.LoadAudio(abName, assetName, callback);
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
	public static int LoadAudioLua(IntPtr l)
	{
		try
		{
			SLua.ResourceManager self = (SLua.ResourceManager)checkSelf(l);
			string abName;
			checkType(l, 2, out abName);
			string assetName;
			checkType(l, 3, out assetName);
			LuaFunction callback;
			// The audio argument is the asset name inside the bundle named at index 2.
			checkType(l, 4, out callback);
			self.LoadAudioLua(abName, assetName, callback);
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
	public static int LoadConfigFile(IntPtr l)
	{
		try
		{
			SLua.ResourceManager self = (SLua.ResourceManager)checkSelf(l);
			string abName;
			checkType(l, 2, out abName);
			SLua.ResourceManager.DelegateByteArray callback;
			// The callback is called synchronously if the file is found. If the bundle file or
			// text asset is missing, it is never called.
			checkDelegate<SLua.ResourceManager.DelegateByteArray>(l, 3, out callback);
			// Reads the named file of the config bundle and gives the callback raw bytes.
			self.LoadConfigFile(abName, callback);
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
	public static int LoadLuaFile(IntPtr l)
	{
		try
		{
			SLua.ResourceManager self = (SLua.ResourceManager)checkSelf(l);
			string abName;
			checkType(l, 2, out abName);
			SLua.ResourceManager.DelegateByteArray callback;
			checkDelegate<SLua.ResourceManager.DelegateByteArray>(l, 3, out callback);
			// The bytes come from a cache, from .lua files on disk in debug or editor mode, or
			// otherwise from the Lua bundle.
			self.LoadLuaFile(abName, callback);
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
	public static int IsDone(IntPtr l)
	{
		try
		{
			SLua.ResourceManager self = (SLua.ResourceManager)checkSelf(l);
			string abName;
			checkType(l, 2, out abName);
			// done reports whether AssetBundleManager currently returns a loaded bundle for this
			// name.
			bool done = self.IsDone(abName);
			pushValue(l, true);
			// IsDone returns two values, the success flag and the boolean.
			pushValue(l, done);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	public static int UnloadAssetBundle(IntPtr l)
	{
		try
		{
			SLua.ResourceManager self = (SLua.ResourceManager)checkSelf(l);
			string abName;
			checkType(l, 2, out abName);
			// Queues the bundle to be unloaded a second later; cached textures and audio stay.
			self.UnloadAssetBundle(abName);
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
	public static int ClearAssetBundle(IntPtr l)
	{
		try
		{
			SLua.ResourceManager self = (SLua.ResourceManager)checkSelf(l);
			string abName;
			checkType(l, 2, out abName);
			// Drops the static cache entry for this bundle name; an unknown name does nothing.
			self.ClearAssetBundle(abName);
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
			// The ResourceManager that FacadeManager.Init created, null before Init.
			pushValue(l, SLua.ResourceManager.Install);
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
		// Member functions registered after this call are attached to the "SLua.ResourceManager"
		// type table.
		getTypeTable(l, "SLua.ResourceManager");
		addMember(l, Initialize);
		addMember(l, LoadScene);
		addMember(l, LoadPrefab);
		addMember(l, LoadPrefabLua);
		addMember(l, LoadPrefabToChild);
		addMember(l, LoadPrefabToChildLua);
		addMember(l, LoadTextureUrl);
		addMember(l, LoadTexture);
		addMember(l, LoadTextureLua);
		addMember(l, LoadAudio);
		addMember(l, LoadAudioLua);
		addMember(l, LoadConfigFile);
		addMember(l, LoadLuaFile);
		addMember(l, IsDone);
		addMember(l, UnloadAssetBundle);
		addMember(l, ClearAssetBundle);
		// Read-only property: the setter is null, and false makes it a static member.
		addMember(l, "Install", get_Install, null, false);
		// Naming MonoBehaviour as the parent type lets Lua reach members this class inherits.
		createTypeMetatable(l, null, typeof(SLua.ResourceManager), typeof(UnityEngine.MonoBehaviour));
	}
}
