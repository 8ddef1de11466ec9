/*
 * Binds the named Lua file to its game object on Start, then removes itself.
 */
using UnityEngine;

namespace SLua
{
	public class LuaBindObject : MonoBehaviour
	{
		public string lua_file = "main.lua";

		private void Start ()
		{
			if (!string.IsNullOrEmpty (lua_file)) {
				SLua.Util.BindLuaFile (gameObject, lua_file, null);
			}
			GameObject.Destroy (this);
		}
	}
}
