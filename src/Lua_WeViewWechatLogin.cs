/*
 * Lets Lua drive a WeViewWechatLogin component. Lua can open a URL, navigate back, forward and
 * refresh, stop, show, hide or make the view transparent, load HTML, a local file or script, and
 * read or replace its webBackground texture. Every method wrapper checks argument 1 as the
 * component, forwards to the C# method of the same name and returns only true. The property pair
 * returns true plus the texture, or stores argument 2. Any exception comes back to Lua as false
 * and its message. The type is registered with MonoBehaviour as its parent.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_WeViewWechatLogin : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OpenUrl(IntPtr l) {
		try {
			// checkSelf throws if argument 1 is not a live component, for example when Lua calls
			// with a dot instead of a colon.
			WeViewWechatLogin self=(WeViewWechatLogin)checkSelf(l);
			string a1;
			// The URL comes from argument 2. A Lua string or number is accepted, a number arrives
			// as its text, and nil arrives as null.
			checkType(l,2,out a1);
			self.OpenUrl(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Refresh(IntPtr l) {
		try {
			WeViewWechatLogin self=(WeViewWechatLogin)checkSelf(l);
			self.Refresh();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GoBack(IntPtr l) {
		try {
			WeViewWechatLogin self=(WeViewWechatLogin)checkSelf(l);
			self.GoBack();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GoForward(IntPtr l) {
		try {
			WeViewWechatLogin self=(WeViewWechatLogin)checkSelf(l);
			self.GoForward();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Stop(IntPtr l) {
		try {
			WeViewWechatLogin self=(WeViewWechatLogin)checkSelf(l);
			self.Stop();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Show(IntPtr l) {
		try {
			WeViewWechatLogin self=(WeViewWechatLogin)checkSelf(l);
			self.Show();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Hide(IntPtr l) {
		try {
			WeViewWechatLogin self=(WeViewWechatLogin)checkSelf(l);
			self.Hide();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Transparent(IntPtr l) {
		try {
			WeViewWechatLogin self=(WeViewWechatLogin)checkSelf(l);
			self.Transparent();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LoadHTML(IntPtr l) {
		try {
			WeViewWechatLogin self=(WeViewWechatLogin)checkSelf(l);
			self.LoadHTML();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LoadLocalFile(IntPtr l) {
		try {
			WeViewWechatLogin self=(WeViewWechatLogin)checkSelf(l);
			self.LoadLocalFile();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int JavaScript(IntPtr l) {
		try {
			WeViewWechatLogin self=(WeViewWechatLogin)checkSelf(l);
			self.JavaScript();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_webBackground(IntPtr l) {
		try {
			WeViewWechatLogin self=(WeViewWechatLogin)checkSelf(l);
			pushValue(l,true);
			// The getter returns two values, true and then the texture; an unset texture comes
			// back as nil.
			pushValue(l,self.webBackground);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_webBackground(IntPtr l) {
		try {
			WeViewWechatLogin self=(WeViewWechatLogin)checkSelf(l);
			UITexture v;
			// Argument 2 must be a UITexture or nil. Nil clears the field, and any other value
			// throws before the field changes.
			checkType(l,2,out v);
			self.webBackground=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// All wrappers must be added after getTypeTable and before createTypeMetatable, which
		// finishes the type.
		getTypeTable(l,"WeViewWechatLogin");
		addMember(l,OpenUrl);
		addMember(l,Refresh);
		addMember(l,GoBack);
		addMember(l,GoForward);
		addMember(l,Stop);
		addMember(l,Show);
		addMember(l,Hide);
		addMember(l,Transparent);
		addMember(l,LoadHTML);
		addMember(l,LoadLocalFile);
		addMember(l,JavaScript);
		// webBackground is registered as an instance property with both accessors, so Lua reads
		// and assigns it like a field.
		addMember(l,"webBackground",get_webBackground,set_webBackground,true);
		createTypeMetatable(l,null, typeof(WeViewWechatLogin),typeof(UnityEngine.MonoBehaviour));
	}
}
