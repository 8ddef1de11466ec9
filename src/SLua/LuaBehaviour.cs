using System;
using UnityEngine;

namespace SLua {
    /// <summary>
    /// Runs Lua files in the one shared LuaState; the files and the modules they require come from
    /// ResourceManager.LoadLuaFile.
    /// </summary>
    public class LuaBehaviour : MonoBehaviour {
        /// <summary>Runs the file, then calls done; a file the ResourceManager can't find runs nothing.</summary>
        public void DoFile(string file, Action done = null) {
            LuaState.loaderDelegate = (string name) => Load(name.EndsWith(".lua") ? name : name + ".lua");
            byte[] bytes = Load(file);
            if (bytes != null) {
                LuaState.main.doBuffer(bytes, file);
                if (done != null) {
                    done();
                }
            }
        }

        /// <summary>
        /// LoadLuaFile answers before it returns. The file runs after that, once its bundle is
        /// unloaded again, so that a require inside it can load the bundle once more.
        /// </summary>
        static byte[] Load(string file) {
            byte[] found = null;
            ResourceManager.Install.LoadLuaFile(file, (byte[] bytes) => found = bytes);
            return found;
        }
    }
}
