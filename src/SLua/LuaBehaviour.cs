using System;
using UnityEngine;

namespace SLua {
    /// <summary>
    /// Runs Lua files in the one shared LuaState; the files and their require'd modules come from
    /// ResourceManager.LoadLuaFile.
    /// </summary>
    public class LuaBehaviour : MonoBehaviour {
        /// <summary>Runs the file, then calls done; a file the ResourceManager can't find runs nothing.</summary>
        public void DoFile(string file, Action done = null) {
            LuaState.loaderDelegate = Require;
            ResourceManager.Install.LoadLuaFile(file, (byte[] bytes) => {
                LuaState.main.doBuffer(bytes, file);
                if (done != null) {
                    done();
                }
            });
        }

        static byte[] Require(string name) {
            byte[] found = null;
            ResourceManager.Install.LoadLuaFile(name.EndsWith(".lua") ? name : name + ".lua", (byte[] bytes) => found = bytes);
            return found;
        }
    }
}
