/*
 * Exposes the SFSArray container to Lua scripts through SLua. Every wrapper has the same shape. It
 * reads the receiver with checkSelf and reads any arguments with checkType, starting at stack
 * index 2. It then calls the matching SFSArray member, pushes true followed by any result, and
 * returns how many values it pushed. Any exception, including a failed cast or argument
 * conversion, is caught and passed to error, and error's return value becomes the result count.
 * reg builds the "SFSArray" type table, and the wrappers reach Lua only through that table.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_Sfs2X_Entities_Data_SFSArray : LuaObject {
	/// <summary>
	/// Runs as the creation path bound in reg. It reads no arguments, creates an empty SFSArray and
	/// returns 2: the success flag and the new array. MonoPInvokeCallback lets native Lua code call
	/// this static method under ahead-of-time compilation, and Preserve keeps Unity's code
	/// stripping from removing it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSArray o;
			o=new Sfs2X.Entities.Data.SFSArray();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Static factory: unlike the instance wrappers it never calls checkSelf, so no receiver is
	/// needed on the stack. It pushes whatever SFSArray.NewInstance returns after the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int NewInstance_s(IntPtr l) {
		try {
			var ret=Sfs2X.Entities.Data.SFSArray.NewInstance();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Size(IntPtr l) {
		try {
			// The cast throws if the value at index 1 is not an SFSArray. The catch turns that
			// into a Lua error instead of letting the exception cross into native code.
			Sfs2X.Entities.Data.SFSArray self=(Sfs2X.Entities.Data.SFSArray)checkSelf(l);
			var ret=self.Size();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Add wrappers return 1 because they push only the success flag; the appended value is not
	/// echoed back. Example: arr:AddInt(5) puts arr at index 1 and 5 at index 2, which checkType
	/// reads into a1 before AddInt runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddInt(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSArray self=(Sfs2X.Entities.Data.SFSArray)checkSelf(l);
			int a1;
			// If index 2 cannot be converted to an int, checkType fails before AddInt is called,
			// so nothing is appended.
			checkType(l,2,out a1);
			self.AddInt(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddLong(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSArray self=(Sfs2X.Entities.Data.SFSArray)checkSelf(l);
			long a1;
			// The value is read as a 64-bit long, unlike the 32-bit int read by AddInt.
			checkType(l,2,out a1);
			self.AddLong(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddUtfString(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSArray self=(Sfs2X.Entities.Data.SFSArray)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			self.AddUtfString(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddBool(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSArray self=(Sfs2X.Entities.Data.SFSArray)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			self.AddBool(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddDouble(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSArray self=(Sfs2X.Entities.Data.SFSArray)checkSelf(l);
			double a1;
			checkType(l,2,out a1);
			self.AddDouble(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Index 2 must hold a ByteArray object for checkType to fill a1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddByteArray(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSArray self=(Sfs2X.Entities.Data.SFSArray)checkSelf(l);
			Sfs2X.Util.ByteArray a1;
			checkType(l,2,out a1);
			self.AddByteArray(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddSFSObject(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSArray self=(Sfs2X.Entities.Data.SFSArray)checkSelf(l);
			Sfs2X.Entities.Data.ISFSObject a1;
			// The argument is typed as the ISFSObject interface, so an object created through the
			// SFSObject binding can be stored as an element.
			checkType(l,2,out a1);
			self.AddSFSObject(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddSFSArray(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSArray self=(Sfs2X.Entities.Data.SFSArray)checkSelf(l);
			Sfs2X.Entities.Data.ISFSArray a1;
			// Takes an ISFSArray, so one array can be nested as an element of another.
			checkType(l,2,out a1);
			self.AddSFSArray(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Get wrappers read an int position at index 2 and push the stored value after the flag. For
	/// example, arr:GetInt(0) returns 2 values: true and what SFSArray holds at position 0. A bad
	/// position surfaces as whatever GetInt throws, which is routed through error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetInt(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSArray self=(Sfs2X.Entities.Data.SFSArray)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetInt(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetLong(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSArray self=(Sfs2X.Entities.Data.SFSArray)checkSelf(l);
			// The position stays an int here; only the returned value is a long.
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetLong(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetUtfString(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSArray self=(Sfs2X.Entities.Data.SFSArray)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetUtfString(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetBool(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSArray self=(Sfs2X.Entities.Data.SFSArray)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetBool(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetDouble(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSArray self=(Sfs2X.Entities.Data.SFSArray)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetDouble(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetByteArray(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSArray self=(Sfs2X.Entities.Data.SFSArray)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetByteArray(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetSFSObject(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSArray self=(Sfs2X.Entities.Data.SFSArray)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetSFSObject(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetSFSArray(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSArray self=(Sfs2X.Entities.Data.SFSArray)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetSFSArray(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Pushes the string produced by SFSArray.ToJson for the whole array after the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ToJson(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSArray self=(Sfs2X.Entities.Data.SFSArray)checkSelf(l);
			var ret=self.ToJson();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Opens the "SFSArray" type table and adds each wrapper to it. No name string is passed, so
	/// the Lua member name comes from the method itself. createTypeMetatable then binds constructor
	/// as the creation path for the SFSArray CLR type. The addMember calls must sit between
	/// getTypeTable and createTypeMetatable because they fill the table that getTypeTable opened.
	/// </summary>
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"SFSArray");
		addMember(l,NewInstance_s);
		addMember(l,Size);
		addMember(l,AddInt);
		addMember(l,AddLong);
		addMember(l,AddUtfString);
		addMember(l,AddBool);
		addMember(l,AddDouble);
		addMember(l,AddByteArray);
		addMember(l,AddSFSObject);
		addMember(l,AddSFSArray);
		addMember(l,GetInt);
		addMember(l,GetLong);
		addMember(l,GetUtfString);
		addMember(l,GetBool);
		addMember(l,GetDouble);
		addMember(l,GetByteArray);
		addMember(l,GetSFSObject);
		addMember(l,GetSFSArray);
		addMember(l,ToJson);
		createTypeMetatable(l,constructor, typeof(Sfs2X.Entities.Data.SFSArray));
	}
}
