/*
 * Runs the configured Lua script at Start unless its name is null or empty.
 */
using UnityEngine;
using SLua;

public class UINormalBox : LuaBehaviour {
	public string lua_file = "temp_box.lua";
	
	void Start () {
		if(lua_file != null && lua_file != string.Empty)
		{
			DoFile(lua_file, null);
		}
	}
}
