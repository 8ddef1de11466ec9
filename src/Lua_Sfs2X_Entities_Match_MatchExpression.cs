/*
 * Lets Lua build and inspect MatchExpression objects under the name "SFSMatchExpression". The
 * constructor, And and Or share one argument layout: a variable name at index 2, an IMatcher at
 * index 3 and a value of any type at index 4. Rewind and the VarName, Condition, Value, LogicOp
 * and Next getters only read from the expression. No setter is registered, so Lua cannot assign
 * any of them.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_Sfs2X_Entities_Match_MatchExpression : LuaObject {
	/// <summary>
	/// Index 4 is read as object, so the conversion here accepts any Lua value; only the name and
	/// the IMatcher are type-checked at this point.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			Sfs2X.Entities.Match.MatchExpression o;
			string a1;
			checkType(l,2,out a1);
			Sfs2X.Entities.Match.IMatcher a2;
			checkType(l,3,out a2);
			object a3;
			checkType(l,4,out a3);
			o=new Sfs2X.Entities.Match.MatchExpression(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Pushes the expression that And returns. For example, expr:And("lvl", m, 5) reads "lvl", m
	/// and 5 from indexes 2, 3 and 4 before calling And.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int And(IntPtr l) {
		try {
			Sfs2X.Entities.Match.MatchExpression self=(Sfs2X.Entities.Match.MatchExpression)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			Sfs2X.Entities.Match.IMatcher a2;
			checkType(l,3,out a2);
			object a3;
			checkType(l,4,out a3);
			var ret=self.And(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same argument layout as And, passed to Or instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Or(IntPtr l) {
		try {
			Sfs2X.Entities.Match.MatchExpression self=(Sfs2X.Entities.Match.MatchExpression)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			Sfs2X.Entities.Match.IMatcher a2;
			checkType(l,3,out a2);
			object a3;
			checkType(l,4,out a3);
			var ret=self.Or(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Returns the flag and whatever Rewind yields for this expression.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Rewind(IntPtr l) {
		try {
			Sfs2X.Entities.Match.MatchExpression self=(Sfs2X.Entities.Match.MatchExpression)checkSelf(l);
			var ret=self.Rewind();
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
	static public int get_VarName(IntPtr l) {
		try {
			Sfs2X.Entities.Match.MatchExpression self=(Sfs2X.Entities.Match.MatchExpression)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.VarName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Condition(IntPtr l) {
		try {
			Sfs2X.Entities.Match.MatchExpression self=(Sfs2X.Entities.Match.MatchExpression)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Condition);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Value(IntPtr l) {
		try {
			Sfs2X.Entities.Match.MatchExpression self=(Sfs2X.Entities.Match.MatchExpression)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Value);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_LogicOp(IntPtr l) {
		try {
			Sfs2X.Entities.Match.MatchExpression self=(Sfs2X.Entities.Match.MatchExpression)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.LogicOp);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Pushes the Next property, so Lua can move from one expression to the one it links to.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Next(IntPtr l) {
		try {
			Sfs2X.Entities.Match.MatchExpression self=(Sfs2X.Entities.Match.MatchExpression)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Next);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// And, Or and Rewind are added under their method names. The five properties get a null setter
	/// and the instance flag true, so Lua can read them from an expression but not assign them.
	/// </summary>
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"SFSMatchExpression");
		addMember(l,And);
		addMember(l,Or);
		addMember(l,Rewind);
		addMember(l,"VarName",get_VarName,null,true);
		addMember(l,"Condition",get_Condition,null,true);
		addMember(l,"Value",get_Value,null,true);
		addMember(l,"LogicOp",get_LogicOp,null,true);
		addMember(l,"Next",get_Next,null,true);
		createTypeMetatable(l,constructor, typeof(Sfs2X.Entities.Match.MatchExpression));
	}
}
