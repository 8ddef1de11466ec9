/*
 * Exposes three FiveStarsDownload instance methods to Lua. Each takes self at index 1, a string at
 * index 2 and an int at index 3.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_FiveStarsDownload : LuaObject {
	/// <summary>
	/// Pushes only true, so Lua gets no result back from this call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DownloadZipPath(IntPtr l) {
		try {
			FiveStarsDownload self=(FiveStarsDownload)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			self.DownloadZipPath(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DownloadPasswordFile(IntPtr l) {
		try {
			FiveStarsDownload self=(FiveStarsDownload)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			self.DownloadPasswordFile(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The only one of the three that returns a result: it gives back two values, true and
	/// DownloadOutPath's return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DownloadOutPath(IntPtr l) {
		try {
			FiveStarsDownload self=(FiveStarsDownload)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			var ret=self.DownloadOutPath(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"FiveStarsDownload");
		addMember(l,DownloadZipPath);
		addMember(l,DownloadPasswordFile);
		addMember(l,DownloadOutPath);
		// The MonoBehaviour base makes inherited component members reachable from Lua on the same
		// object.
		createTypeMetatable(l,null, typeof(FiveStarsDownload),typeof(UnityEngine.MonoBehaviour));
	}
}
