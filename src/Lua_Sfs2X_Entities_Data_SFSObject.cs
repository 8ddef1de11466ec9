/*
 * Exposes the string-keyed SFSObject container to Lua, with the same wrapper shape as the array
 * binding. Each wrapper takes the receiver from checkSelf, reads arguments with checkType from
 * index 2 onward, pushes true and then any result. Put wrappers take the key at index 2 and the
 * value at index 3, while Get wrappers take only the key. Exceptions from the cast, from argument
 * conversion or from the SFSObject call are caught and reported through error. reg publishes
 * everything under the Lua name "SFSObject".
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_Sfs2X_Entities_Data_SFSObject : LuaObject {
	/// <summary>
	/// Builds an empty SFSObject from no arguments and returns 2: the flag and the new object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSObject o;
			o=new Sfs2X.Entities.Data.SFSObject();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Reads no receiver, so it is called on the type rather than on an instance. It returns
	/// whatever SFSObject.NewInstance yields.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int NewInstance_s(IntPtr l) {
		try {
			var ret=Sfs2X.Entities.Data.SFSObject.NewInstance();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Lets Lua test a key before calling a typed Get. For example, obj:ContainsKey("hp") reads
	/// "hp" from index 2 and returns true followed by the boolean answer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ContainsKey(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSObject self=(Sfs2X.Entities.Data.SFSObject)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			var ret=self.ContainsKey(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Pushes the result of GetKeys as one value. The count of 2 covers the flag and that single
	/// collection, not one slot per key.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetKeys(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSObject self=(Sfs2X.Entities.Data.SFSObject)checkSelf(l);
			var ret=self.GetKeys();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Returns the flag and the entry count reported by Size.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Size(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSObject self=(Sfs2X.Entities.Data.SFSObject)checkSelf(l);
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
	/// Example: obj:PutInt("hp", 10) has obj at index 1, "hp" read into a1 from index 2 and 10 read
	/// into a2 from index 3. Only the flag is pushed, so the count is 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int PutInt(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSObject self=(Sfs2X.Entities.Data.SFSObject)checkSelf(l);
			string a1;
			// The key is converted before the value. If either conversion fails, PutInt is never
			// reached and the object is left unchanged.
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			self.PutInt(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same stack layout as PutInt, but the value at index 3 is read as a 64-bit long.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int PutLong(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSObject self=(Sfs2X.Entities.Data.SFSObject)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			long a2;
			checkType(l,3,out a2);
			self.PutLong(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Both the key and the value are read as strings, from indexes 2 and 3 in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int PutUtfString(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSObject self=(Sfs2X.Entities.Data.SFSObject)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			self.PutUtfString(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int PutBool(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSObject self=(Sfs2X.Entities.Data.SFSObject)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			bool a2;
			checkType(l,3,out a2);
			self.PutBool(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int PutDouble(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSObject self=(Sfs2X.Entities.Data.SFSObject)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			double a2;
			checkType(l,3,out a2);
			self.PutDouble(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Index 3 must hold a ByteArray object; the key is still read first, from index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int PutByteArray(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSObject self=(Sfs2X.Entities.Data.SFSObject)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			Sfs2X.Util.ByteArray a2;
			checkType(l,3,out a2);
			self.PutByteArray(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The value is typed as the ISFSObject interface, so an object made by this binding's
	/// constructor or NewInstance can be stored under the key as a nested entry.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int PutSFSObject(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSObject self=(Sfs2X.Entities.Data.SFSObject)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			Sfs2X.Entities.Data.ISFSObject a2;
			checkType(l,3,out a2);
			self.PutSFSObject(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Stores an ISFSArray under the key, which lets arrays built with the SFSArray wrappers sit
	/// inside an object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int PutSFSArray(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSObject self=(Sfs2X.Entities.Data.SFSObject)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			Sfs2X.Entities.Data.ISFSArray a2;
			checkType(l,3,out a2);
			self.PutSFSArray(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Get wrappers mirror the Put ones: the key at index 2 selects the entry, and the typed
	/// getter's result is pushed after the flag. A missing key or a wrong type yields whatever
	/// GetInt returns or throws; a throw ends in error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetInt(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSObject self=(Sfs2X.Entities.Data.SFSObject)checkSelf(l);
			string a1;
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
	/// <summary>
	/// Reads the entry as a long; the key is still a string at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetLong(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSObject self=(Sfs2X.Entities.Data.SFSObject)checkSelf(l);
			string a1;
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
			Sfs2X.Entities.Data.SFSObject self=(Sfs2X.Entities.Data.SFSObject)checkSelf(l);
			string a1;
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
			Sfs2X.Entities.Data.SFSObject self=(Sfs2X.Entities.Data.SFSObject)checkSelf(l);
			string a1;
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
			Sfs2X.Entities.Data.SFSObject self=(Sfs2X.Entities.Data.SFSObject)checkSelf(l);
			string a1;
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
			Sfs2X.Entities.Data.SFSObject self=(Sfs2X.Entities.Data.SFSObject)checkSelf(l);
			string a1;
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
	/// <summary>
	/// Pushes the nested object that GetSFSObject returns for the key, so its own SFSObject
	/// wrappers can then be called on it from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetSFSObject(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSObject self=(Sfs2X.Entities.Data.SFSObject)checkSelf(l);
			string a1;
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
			Sfs2X.Entities.Data.SFSObject self=(Sfs2X.Entities.Data.SFSObject)checkSelf(l);
			string a1;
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
	/// Returns the flag and the JSON text that SFSObject.ToJson produces for the whole object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ToJson(IntPtr l) {
		try {
			Sfs2X.Entities.Data.SFSObject self=(Sfs2X.Entities.Data.SFSObject)checkSelf(l);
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
	/// Opens the "SFSObject" type table, adds every wrapper under its own method name, and closes
	/// the table with createTypeMetatable, binding constructor as the creation path for the
	/// SFSObject CLR type.
	/// </summary>
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"SFSObject");
		addMember(l,NewInstance_s);
		addMember(l,ContainsKey);
		addMember(l,GetKeys);
		addMember(l,Size);
		addMember(l,PutInt);
		addMember(l,PutLong);
		addMember(l,PutUtfString);
		addMember(l,PutBool);
		addMember(l,PutDouble);
		addMember(l,PutByteArray);
		addMember(l,PutSFSObject);
		addMember(l,PutSFSArray);
		addMember(l,GetInt);
		addMember(l,GetLong);
		addMember(l,GetUtfString);
		addMember(l,GetBool);
		addMember(l,GetDouble);
		addMember(l,GetByteArray);
		addMember(l,GetSFSObject);
		addMember(l,GetSFSArray);
		addMember(l,ToJson);
		createTypeMetatable(l,constructor, typeof(Sfs2X.Entities.Data.SFSObject));
	}
}
