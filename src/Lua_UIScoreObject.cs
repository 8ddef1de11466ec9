/*
 * Exposes UIScoreObject to Lua scripts through SLua, so scripts can read and change a score
 * display's alpha, number objects, sprite name, side, depth and score. Each static callback takes
 * the target object from stack slot 1, reads or writes one member, and pushes true ahead of any
 * result so Lua receives a success flag first. Any exception is turned into a Lua error instead of
 * crossing back into native code. reg ties the callbacks together: it opens the type table, adds
 * the two methods and six properties, then builds the metatable with MonoBehaviour as the base
 * type.
 */
using System;

/// <summary>
/// Preserve keeps Unity's code stripping from removing this class, whose callbacks are reached only
/// through the delegates built in reg.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_UIScoreObject : SLua.LuaObject
{
	public Lua_UIScoreObject()
	{
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method so native Lua can call it under ahead-of-time
	/// compilation; the int return is the count of values left on the Lua stack.
	/// </summary>
	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int GetAlpha(IntPtr l)
	{
		int result;
		try
		{
			// checkSelf reads the userdata in slot 1 (the self argument of a method-style call),
			// and the cast throws if it holds a different type, which the catch turns into a Lua
			// error.
			UIScoreObject uiscoreObject = (UIScoreObject)SLua.LuaObject.checkSelf(l);
			float alpha = uiscoreObject.GetAlpha();
			// The leading true is the success flag, so the return count of 2 covers the flag plus
			// the alpha, for example true, 0.5.
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, alpha);
			result = 2;
		}
		catch (Exception e)
		{
			// error raises the exception as a Lua error, and its return value becomes the
			// callback's result.
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int SetAlpha(IntPtr l)
	{
		int result;
		try
		{
			UIScoreObject uiscoreObject = (UIScoreObject)SLua.LuaObject.checkSelf(l);
			float alpha;
			// The new value sits in slot 2 because slot 1 holds the object itself.
			SLua.LuaObject.checkType(l, 2, out alpha);
			uiscoreObject.SetAlpha(alpha);
			SLua.LuaObject.pushValue(l, true);
			// Setters return only the success flag, so the count is 1 rather than 2.
			result = 1;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int get_m_NumberMaker(IntPtr l)
	{
		int result;
		try
		{
			UIScoreObject uiscoreObject = (UIScoreObject)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, uiscoreObject.m_NumberMaker);
			result = 2;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int set_m_NumberMaker(IntPtr l)
	{
		int result;
		try
		{
			UIScoreObject uiscoreObject = (UIScoreObject)SLua.LuaObject.checkSelf(l);
			UnityEngine.GameObject numberMaker;
			// The generic checkType overload is used here because the argument is a Unity object
			// reference rather than a primitive.
			SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 2, out numberMaker);
			uiscoreObject.m_NumberMaker = numberMaker;
			SLua.LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int get_m_NumberPrefab(IntPtr l)
	{
		int result;
		try
		{
			UIScoreObject uiscoreObject = (UIScoreObject)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, uiscoreObject.m_NumberPrefab);
			result = 2;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int set_m_NumberPrefab(IntPtr l)
	{
		int result;
		try
		{
			UIScoreObject uiscoreObject = (UIScoreObject)SLua.LuaObject.checkSelf(l);
			UnityEngine.GameObject numberPrefab;
			SLua.LuaObject.checkType<UnityEngine.GameObject>(l, 2, out numberPrefab);
			uiscoreObject.m_NumberPrefab = numberPrefab;
			SLua.LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int get_m_SpriteNmae(IntPtr l)
	{
		int result;
		try
		{
			UIScoreObject uiscoreObject = (UIScoreObject)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, uiscoreObject.m_SpriteNmae);
			result = 2;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int set_m_SpriteNmae(IntPtr l)
	{
		int result;
		try
		{
			UIScoreObject uiscoreObject = (UIScoreObject)SLua.LuaObject.checkSelf(l);
			string spriteNmae;
			// The name m_SpriteNmae is kept exactly as spelled, because Lua scripts look it up by
			// the registered string in reg.
			SLua.LuaObject.checkType(l, 2, out spriteNmae);
			uiscoreObject.m_SpriteNmae = spriteNmae;
			SLua.LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int get_m_Side(IntPtr l)
	{
		int result;
		try
		{
			UIScoreObject uiscoreObject = (UIScoreObject)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			// The enum is pushed as its integer value, so Lua sees a number rather than a name.
			SLua.LuaObject.pushEnum(l, (int)uiscoreObject.m_Side);
			result = 2;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int set_m_Side(IntPtr l)
	{
		int result;
		try
		{
			UIScoreObject uiscoreObject = (UIScoreObject)SLua.LuaObject.checkSelf(l);
			// The integer from slot 2 is cast straight to Side without checking that it matches a
			// declared member; for example, 1 becomes the Side whose value is 1.
			UIScoreObject.Side side = (UIScoreObject.Side)((int)SLua.LuaDLL.luaL_checkinteger(l, 2));
			uiscoreObject.m_Side = side;
			SLua.LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int get_m_Depth(IntPtr l)
	{
		int result;
		try
		{
			UIScoreObject uiscoreObject = (UIScoreObject)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, uiscoreObject.m_Depth);
			result = 2;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int set_m_Depth(IntPtr l)
	{
		int result;
		try
		{
			UIScoreObject uiscoreObject = (UIScoreObject)SLua.LuaObject.checkSelf(l);
			int depth;
			SLua.LuaObject.checkType(l, 2, out depth);
			uiscoreObject.m_Depth = depth;
			SLua.LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int get_Score(IntPtr l)
	{
		int result;
		try
		{
			UIScoreObject uiscoreObject = (UIScoreObject)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, uiscoreObject.Score);
			result = 2;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[SLua.MonoPInvokeCallback(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int set_Score(IntPtr l)
	{
		int result;
		try
		{
			UIScoreObject uiscoreObject = (UIScoreObject)SLua.LuaObject.checkSelf(l);
			long score;
			// Score is read as a long, so a Lua number is taken through the 64-bit overload rather
			// than int.
			SLua.LuaObject.checkType(l, 2, out score);
			uiscoreObject.Score = score;
			SLua.LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[UnityEngine.Scripting.Preserve]
	public static void reg(IntPtr l)
	{
		// getTypeTable must come first, because every addMember call below writes into the table
		// it leaves on the stack.
		SLua.LuaObject.getTypeTable(l, "UIScoreObject");
		// These two are registered as methods, so Lua calls them with the object as the first
		// argument, matching the checkSelf in each callback.
		SLua.LuaObject.addMember(l, new SLua.LuaCSFunction(Lua_UIScoreObject.GetAlpha));
		SLua.LuaObject.addMember(l, new SLua.LuaCSFunction(Lua_UIScoreObject.SetAlpha));
		// Each property pairs a getter and a setter under the string name that Lua scripts use to
		// reach it.
		SLua.LuaObject.addMember(l, "m_NumberMaker", new SLua.LuaCSFunction(Lua_UIScoreObject.get_m_NumberMaker), new SLua.LuaCSFunction(Lua_UIScoreObject.set_m_NumberMaker), true);
		SLua.LuaObject.addMember(l, "m_NumberPrefab", new SLua.LuaCSFunction(Lua_UIScoreObject.get_m_NumberPrefab), new SLua.LuaCSFunction(Lua_UIScoreObject.set_m_NumberPrefab), true);
		SLua.LuaObject.addMember(l, "m_SpriteNmae", new SLua.LuaCSFunction(Lua_UIScoreObject.get_m_SpriteNmae), new SLua.LuaCSFunction(Lua_UIScoreObject.set_m_SpriteNmae), true);
		SLua.LuaObject.addMember(l, "m_Side", new SLua.LuaCSFunction(Lua_UIScoreObject.get_m_Side), new SLua.LuaCSFunction(Lua_UIScoreObject.set_m_Side), true);
		SLua.LuaObject.addMember(l, "m_Depth", new SLua.LuaCSFunction(Lua_UIScoreObject.get_m_Depth), new SLua.LuaCSFunction(Lua_UIScoreObject.set_m_Depth), true);
		SLua.LuaObject.addMember(l, "Score", new SLua.LuaCSFunction(Lua_UIScoreObject.get_Score), new SLua.LuaCSFunction(Lua_UIScoreObject.set_Score), true);
		// createTypeMetatable must run last, to seal the filled table; passing MonoBehaviour as
		// the parent lets lookups fall back to the base type's bindings, and null is passed for
		// the constructor slot.
		SLua.LuaObject.createTypeMetatable(l, null, typeof(UIScoreObject), typeof(UnityEngine.MonoBehaviour));
	}
}
