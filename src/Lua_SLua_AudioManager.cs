/*
 * Exposes SLua.AudioManager to Lua scripts. Each static wrapper takes the Lua state pointer, gets
 * the target instance from stack slot 1 with checkSelf, reads any further arguments from slot 2
 * upward, calls the C# member, then pushes true followed by any result. The returned int is the
 * count of pushed values, so calls with no result return 1 and getters return 2. An exception
 * thrown anywhere in a wrapper is caught and handed to error, which builds the return instead. reg
 * fills the Lua type table with these wrappers and then builds the metatable with MonoBehaviour as
 * base type.
 */
using System;
using SLua;
using UnityEngine;
using UnityEngine.Scripting;


[PreserveAttribute]
public class Lua_SLua_AudioManager : LuaObject {

	/// <summary>
	/// Each wrapper is kept as a delegate in a static field, so reg passes the same instance every
	/// time and it stays referenced while the class is loaded.
	/// </summary>
	static LuaCSFunction OnVolumeChange_s = new LuaCSFunction(Lua_SLua_AudioManager.OnVolumeChange);
	static LuaCSFunction PlayBackground_s = new LuaCSFunction(Lua_SLua_AudioManager.PlayBackground);
	static LuaCSFunction PlaySound_s = new LuaCSFunction(Lua_SLua_AudioManager.PlaySound);
	static LuaCSFunction get_Install_s = new LuaCSFunction(Lua_SLua_AudioManager.get_Install);
	static LuaCSFunction get_IsMute_s = new LuaCSFunction(Lua_SLua_AudioManager.get_IsMute);
	static LuaCSFunction set_IsMute_s = new LuaCSFunction(Lua_SLua_AudioManager.set_IsMute);
	static LuaCSFunction get_MusicVolume_s = new LuaCSFunction(Lua_SLua_AudioManager.get_MusicVolume);
	static LuaCSFunction set_MusicVolume_s = new LuaCSFunction(Lua_SLua_AudioManager.set_MusicVolume);
	static LuaCSFunction get_SoundVolume_s = new LuaCSFunction(Lua_SLua_AudioManager.get_SoundVolume);
	static LuaCSFunction set_SoundVolume_s = new LuaCSFunction(Lua_SLua_AudioManager.set_SoundVolume);
	

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[PreserveAttribute]
	static public int OnVolumeChange(IntPtr l) {
		// Called from Lua as am:OnVolumeChange(0.5): slot 1 holds am and slot 2 holds 0.5, which
		// is read as a float. Only the true flag is pushed, so it returns 1.
		try {
			SLua.AudioManager self=(SLua.AudioManager)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			self.OnVolumeChange(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[PreserveAttribute]
	static public int PlayBackground(IntPtr l) {
		// Three arguments follow self in a fixed order: strings in slots 2 and 3 and a boolean in
		// slot 4. If Lua passes them in another order, checkType fails and the catch reports it.
		try {
			SLua.AudioManager self=(SLua.AudioManager)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			System.Boolean a3;
			checkType(l,4,out a3);
			self.PlayBackground(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[PreserveAttribute]
	static public int PlaySound(IntPtr l) {
		// Like PlayBackground but with only the two string arguments in slots 2 and 3.
		try {
			SLua.AudioManager self=(SLua.AudioManager)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			self.PlaySound(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[PreserveAttribute]
	static public int get_Install(IntPtr l) {
		// Install is read as a static property, so no checkSelf runs here. The true flag is still
		// pushed first and the method returns 2.
		try {
			pushValue(l,true);
			pushValue(l,SLua.AudioManager.Install);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[PreserveAttribute]
	static public int get_IsMute(IntPtr l) {
		try {
			SLua.AudioManager self=(SLua.AudioManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsMute);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[PreserveAttribute]
	static public int set_IsMute(IntPtr l) {
		// The setter finds the new value in slot 2, after self, and returns only the true flag.
		try {
			SLua.AudioManager self=(SLua.AudioManager)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsMute=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[PreserveAttribute]
	static public int get_MusicVolume(IntPtr l) {
		try {
			SLua.AudioManager self=(SLua.AudioManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.MusicVolume);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[PreserveAttribute]
	static public int set_MusicVolume(IntPtr l) {
		try {
			SLua.AudioManager self=(SLua.AudioManager)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.MusicVolume=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[PreserveAttribute]
	static public int get_SoundVolume(IntPtr l) {
		try {
			SLua.AudioManager self=(SLua.AudioManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.SoundVolume);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[PreserveAttribute]
	static public int set_SoundVolume(IntPtr l) {
		try {
			SLua.AudioManager self=(SLua.AudioManager)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.SoundVolume=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	
	[PreserveAttribute]
	static public void reg(IntPtr l) {
		// getTypeTable must open the table before the addMember calls fill it, and
		// createTypeMetatable must come last.
		getTypeTable(l,"SLua.AudioManager");
		addMember(l,OnVolumeChange_s);
		addMember(l,PlayBackground_s);
		addMember(l,PlaySound_s);
		// The false flag goes with a getter that reads a static property and has no setter. The
		// true flags below go with accessors that act on the instance from checkSelf.
		addMember(l,"Install",get_Install_s,null,false);
		addMember(l,"IsMute",get_IsMute_s,set_IsMute_s,true);
		addMember(l,"MusicVolume",get_MusicVolume_s,set_MusicVolume_s,true);
		addMember(l,"SoundVolume",get_SoundVolume_s,set_SoundVolume_s,true);
		// MonoBehaviour is passed as the parent type of this binding.
		createTypeMetatable(l,null, typeof(SLua.AudioManager),typeof(MonoBehaviour));
	}
}
