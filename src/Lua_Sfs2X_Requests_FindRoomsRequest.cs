/*
 * Exposes FindRoomsRequest to Lua under the name SFSFindRoomsRequest, with a constructor that
 * picks one of three overloads by argument count and a metatable that names BaseRequest as its
 * parent type.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_Sfs2X_Requests_FindRoomsRequest : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			Sfs2X.Requests.FindRoomsRequest o;
			int argc=LuaDLL.lua_gettop(l);
			// Index 1 holds the class table, so argc counts it: a call with a match expression and
			// a string gives argc 3 and the two-argument overload, while argc below 2 or above 4
			// fails.
			if(argc==2) {
				Sfs2X.Entities.Match.MatchExpression a1;
				checkType(l,2,out a1);
				o=new Sfs2X.Requests.FindRoomsRequest(a1);
			}
			else if(argc==3) {
				Sfs2X.Entities.Match.MatchExpression a1;
				checkType(l,2,out a1);
				string a2;
				checkType(l,3,out a2);
				o=new Sfs2X.Requests.FindRoomsRequest(a1,a2);
			}
			else if(argc==4) {
				Sfs2X.Entities.Match.MatchExpression a1;
				checkType(l,2,out a1);
				string a2;
				checkType(l,3,out a2);
				int a3;
				checkType(l,4,out a3);
				o=new Sfs2X.Requests.FindRoomsRequest(a1,a2,a3);
			}
			else return error(l,"New object failed.");
			// The leading true is the success flag that comes before the new object.
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"SFSFindRoomsRequest");
		createTypeMetatable(l,constructor, typeof(Sfs2X.Requests.FindRoomsRequest),typeof(Sfs2X.Requests.BaseRequest));
	}
}
