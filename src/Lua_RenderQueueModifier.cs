/*
 * Exposes RenderQueueModifier's m_type field to Lua as a read-write integer instance property.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_RenderQueueModifier : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_m_type(IntPtr l) {
		try {
			RenderQueueModifier self=(RenderQueueModifier)checkSelf(l);
			pushValue(l,true);
			// pushEnum sends the enum as its integer value, so Lua sees a number, not a name.
			pushEnum(l,(int)self.m_type);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_m_type(IntPtr l) {
		try {
			RenderQueueModifier self=(RenderQueueModifier)checkSelf(l);
			// luaL_checkinteger raises a Lua error on a non-integer argument. Any integer passes
			// the cast, including ones that match no RenderType member.
			RenderQueueModifier.RenderType v=(RenderQueueModifier.RenderType)(int)LuaDLL.luaL_checkinteger(l,2);
			self.m_type=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"RenderQueueModifier");
		addMember(l,"m_type",get_m_type,set_m_type,true);
		createTypeMetatable(l,null, typeof(RenderQueueModifier),typeof(UnityEngine.MonoBehaviour));
	}
}
