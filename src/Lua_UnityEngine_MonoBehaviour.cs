/*
 * Gives Lua's MonoBehaviour type one method, StartCoroutine, and links the type to Behaviour as
 * its parent.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_UnityEngine_MonoBehaviour : LuaObject {
	/// <summary>A script's mb:StartCoroutine(fn) runs the Lua function as a coroutine of mb.</summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int StartCoroutine(IntPtr l) {
		try {
			UnityEngine.MonoBehaviour self=(UnityEngine.MonoBehaviour)checkSelf(l);
			SLua.LuaFunction a1;
			checkType(l,2,out a1);
			var ret=SLua.UnityExtension.StartCoroutine(self,a1);
			pushValue(l,true);
			// Two values go back: true marks success, and then comes the coroutine result. If an
			// exception is thrown, error returns false and the message instead.
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// The member must be added between getTypeTable and createTypeMetatable, because
		// createTypeMetatable closes the type.
		getTypeTable(l,"UnityEngine.MonoBehaviour");
		addMember(l,StartCoroutine);
		createTypeMetatable(l,null, typeof(UnityEngine.MonoBehaviour),typeof(UnityEngine.Behaviour));
	}
}
