/*
 * Loads scenes, prefabs, textures, audio clips and text assets from asset bundles, mostly by
 * starting coroutines that ask AssetBundleManager for an asynchronous load and hand the result to
 * a callback. Each coroutine load that gets a request queues its bundle for unloading, and Update
 * unloads a queued bundle once it has waited more than a second. Loaded textures and audio clips
 * are kept in a static per-bundle cache, so a repeat request is answered synchronously without
 * touching the bundle. Config and Lua text are read synchronously, and Lua bytes are memoized per
 * name. The Lua variants only wrap a LuaFunction in the matching delegate and reuse the C# path.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace SLua {
    /// <summary>
    /// Loads scenes, prefabs, textures, audio clips and text files from asset bundles.
    /// </summary>
    public class ResourceManager : MonoBehaviour {
        public delegate void DelegateGameObject(GameObject _go);
        public delegate void DelegateTexture(Texture _tex);
        public delegate void DelegateAudioClip(AudioClip _audio);
        public delegate void DelegateByteArray(byte[] _bytes);

        /// <summary>
        /// An asset bundle waiting to be unloaded.
        /// </summary>
        public class QueueInfo {
            /// <summary>
            /// unloadTime starts at zero and counts seconds since the bundle was queued.
            /// </summary>
            public QueueInfo(string _name) {
                unloadTime = 0f;
                assetBundleName = _name;
            }

            public float unloadTime { get; set; }
            public string assetBundleName { get; set; }
        }

        /// <summary>
        /// Static, so the cache is shared by every instance and outlives bundle unloads. Entries
        /// leave only through ClearAssetBundle.
        /// </summary>
        private static Dictionary<string, AssetBundleRes> mapAssetBundle = new Dictionary<string, AssetBundleRes>();

        private bool is_init;
        private List<string> paths = new List<string>();
        /// <summary>
        /// Maps a Lua file name, including extension, to its full path with forward slashes.
        /// </summary>
        private Dictionary<string, string> files = new Dictionary<string, string>();
        /// <summary>
        /// Once a name is cached its bytes are never reread, even if the file changes on disk.
        /// </summary>
        private Dictionary<string, byte[]> lua_bytes = new Dictionary<string, byte[]>();
        /// <summary>
        /// The same bundle name can appear several times, and each entry leads to its own unload
        /// call.
        /// </summary>
        private List<QueueInfo> listUnloadName = new List<QueueInfo>();

        public static ResourceManager Install {
            get { return FacadeManager.Install.Resource; }
        }

        /// <summary>
        /// is_init skips the AssetBundleManager initialize operation on later calls, which then
        /// only wait for the end of a frame.
        /// </summary>
        public IEnumerator Initialize() {
            if (!is_init) {
                AssetBundleLoadManifestOperation operation = AssetBundleManager.Install.Initialize();
                yield return operation;
                is_init = true;
            }
            yield return new WaitForEndOfFrame();
        }

        /// <summary>
        /// index advances only when nothing is removed, because RemoveAt shifts the next entry into
        /// the same slot. At 60 frames per second, an entry is unloaded on about the 61st frame
        /// after it was queued.
        /// </summary>
        void Update() {
            int index = 0;
            while (index < listUnloadName.Count) {
                listUnloadName[index].unloadTime += Time.deltaTime;
                if (listUnloadName[index].unloadTime > 1f) {
                    AssetBundleManager.Install.UnloadAssetBundle(listUnloadName[index].assetBundleName);
                    listUnloadName.RemoveAt(index);
                } else {
                    index++;
                }
            }
        }

        public void LoadScene(string levelName) {
            // For example, "Battle" gives bundle "battle_scene.unity3d", while the level name
            // keeps its case.
            string bundleName = levelName.ToLower() + "_scene.unity3d";
            StartCoroutine(LoadSceneSync(bundleName, levelName));
        }

        private IEnumerator LoadSceneSync(string assetBundleName, string levelName) {
            Debug.Log("Start to load scene " + levelName + " at frame " + Time.frameCount);
            AssetBundleLoadOperation request = AssetBundleManager.Install.LoadLevelAsync(assetBundleName, levelName, false);
            // A null request means nothing was loaded, so no unload is queued either.
            if (request == null) {
                yield break;
            }
            yield return StartCoroutine(request);
            UnloadAssetBundle(assetBundleName);
            Debug.Log("Finish loading scene " + levelName + " at frame " + Time.frameCount);
        }

        public void LoadPrefab(string assetBundleName, string assetName, DelegateGameObject _ok) {
            StartCoroutine(LoadPrefabSync(assetBundleName, assetName, _ok));
        }

        public void LoadPrefabLua(string assetBundleName, string assetName, LuaFunction _ok) {
            // _ok is checked when the load finishes, so a null Lua function just means no
            // callback.
            DelegateGameObject callback = (GameObject o) => {
                if (_ok != null) {
                    _ok.call(o);
                }
            };
            LoadPrefab(assetBundleName, assetName, callback);
        }

        private IEnumerator LoadPrefabSync(string assetBundleName, string assetName, DelegateGameObject _ok) {
            AssetBundleLoadAssetOperation request = AssetBundleManager.Install.LoadAssetAsync(assetBundleName, assetName, typeof(GameObject));
            if (request == null) {
                yield break;
            }
            yield return StartCoroutine(request);
            // The callback runs before the bundle is queued for unloading. The unload is queued
            // even when the asset comes back null.
            GameObject prefab = request.GetAsset<GameObject>();
            if (prefab != null) {
                Debug.Log(string.Format("加载资源对象完成: on frame={0} name={1}  asset={2}", Time.frameCount, assetBundleName, assetName));
                if (_ok != null) {
                    _ok(prefab);
                }
            }
            UnloadAssetBundle(assetBundleName);
        }

        public void LoadPrefabToChild(GameObject parent, string assetBundleName, string assetName, DelegateGameObject _ok) {
            StartCoroutine(LoadPrefabToChildSync(parent, assetBundleName, assetName, _ok));
        }

        public void LoadPrefabToChildLua(GameObject parent, string assetBundleName, string assetName, LuaFunction _ok) {
            DelegateGameObject callback = (GameObject o) => {
                if (_ok != null) {
                    _ok.call(o);
                }
            };
            LoadPrefabToChild(parent, assetBundleName, assetName, callback);
        }

        private IEnumerator LoadPrefabToChildSync(GameObject parent, string assetBundleName, string assetName, DelegateGameObject _ok) {
            // The user callback receives the clone under parent, not the prefab, and is skipped if
            // AddChild returns null.
            DelegateGameObject t_ok = (GameObject prefab) => {
                GameObject child = NGUITools.AddChild(parent, prefab);
                if (child != null && _ok != null) {
                    _ok(child);
                }
            };
            // Waiting on the nested coroutine keeps this coroutine alive until the prefab load and
            // the clone are done.
            yield return StartCoroutine(LoadPrefabSync(assetBundleName, assetName, t_ok));
        }

        public void LoadTextureUrl(string url, DelegateTexture _ok) {
            StartCoroutine(LoadTextureUrlWWW(url, _ok));
        }

        private IEnumerator LoadTextureUrlWWW(string url, DelegateTexture _ok) {
            // The url goes to WWW unchanged, and the object is disposed after its texture is
            // handed out.
            WWW www = new WWW(url);
            yield return www;
            if (www.texture != null) {
                _ok(www.texture);
            }
            www.Dispose();
            yield return null;
        }

        public void LoadTexture(string assetBundleName, string assetName, DelegateTexture _ok) {
            Texture cached = null;
            // On a cache hit, no bundle is loaded and no unload is queued. On a miss, the
            // coroutine loads the texture and fills the cache.
            if (mapAssetBundle.ContainsKey(assetBundleName)) {
                cached = mapAssetBundle[assetBundleName].GetTexture(assetName);
            }
            if (cached == null) {
                StartCoroutine(LoadTextureSync(assetBundleName, assetName, _ok));
            } else if (_ok != null) {
                _ok(cached);
            }
        }

        public void LoadTextureLua(string assetBundleName, string assetName, LuaFunction _ok) {
            DelegateTexture callback = (Texture tex) => {
                if (_ok != null) {
                    _ok.call(tex);
                }
            };
            LoadTexture(assetBundleName, assetName, callback);
        }

        private IEnumerator LoadTextureSync(string assetBundleName, string assetName, DelegateTexture _ok) {
            AssetBundleLoadAssetOperation request = AssetBundleManager.Install.LoadAssetAsync(assetBundleName, assetName, typeof(Texture));
            if (request == null) {
                yield break;
            }
            yield return StartCoroutine(request);
            Texture tex = request.GetAsset<Texture>();
            if (tex != null) {
                // The cache entry for a bundle is created on the first successful texture or audio
                // load from it.
                if (!mapAssetBundle.ContainsKey(assetBundleName)) {
                    mapAssetBundle.Add(assetBundleName, new AssetBundleRes(assetBundleName));
                }
                mapAssetBundle[assetBundleName].AddTexture(assetName, tex);
                Debug.Log(string.Format("加载资源对象完成: on frame={0} name={1}  asset={2}", Time.frameCount, assetBundleName, assetName));
                if (_ok != null) {
                    _ok(tex);
                }
            }
            // Queued even when the texture was null, but not when the request itself was null.
            UnloadAssetBundle(assetBundleName);
        }

        public void LoadAudio(string assetBundleName, string assetName, DelegateAudioClip _ok) {
            AudioClip cached = null;
            // Works like LoadTexture, using the same per-bundle cache with audio clips instead of
            // textures.
            if (mapAssetBundle.ContainsKey(assetBundleName)) {
                cached = mapAssetBundle[assetBundleName].GetAudioClip(assetName);
            }
            if (cached == null) {
                StartCoroutine(LoadAudioClipSync(assetBundleName, assetName, _ok));
            } else if (_ok != null) {
                _ok(cached);
            }
        }

        public void LoadAudioLua(string assetBundleName, string audio, LuaFunction _ok) {
            DelegateAudioClip callback = (AudioClip obj) => {
                if (_ok != null) {
                    _ok.call(obj);
                }
            };
            LoadAudio(assetBundleName, audio, callback);
        }

        private IEnumerator LoadAudioClipSync(string assetBundleName, string assetName, DelegateAudioClip _ok) {
            AssetBundleLoadAssetOperation request = AssetBundleManager.Install.LoadAssetAsync(assetBundleName, assetName, typeof(AudioClip));
            if (request == null) {
                yield break;
            }
            yield return StartCoroutine(request);
            AudioClip obj = request.GetAsset<AudioClip>();
            if (obj != null) {
                if (!mapAssetBundle.ContainsKey(assetBundleName)) {
                    mapAssetBundle.Add(assetBundleName, new AssetBundleRes(assetBundleName));
                }
                mapAssetBundle[assetBundleName].AddAudioClip(assetName, obj);
                Debug.Log(string.Format("加载资源对象完成: on frame={0} name={1}  asset={2}", Time.frameCount, assetBundleName, assetName));
                if (_ok != null) {
                    _ok(obj);
                }
            }
            UnloadAssetBundle(assetBundleName);
        }

        public void LoadConfigFile(string _txt_name, DelegateByteArray _ok) {
            // Both config and Lua files in release mode go through LoadFileBytes, which opens the
            // bundle file directly instead of going through AssetBundleManager.
            LoadFileBytes(AppConst.ConfigBundleName, _txt_name, _ok);
        }

        public void LoadLuaFile(string _lua_name, DelegateByteArray _ok) {
            // The order is memoized bytes first, then disk files in debug or editor mode, then the
            // Lua bundle.
            if (lua_bytes.ContainsKey(_lua_name)) {
                if (_ok != null) {
                    _ok(lua_bytes[_lua_name]);
                }
                return;
            }
            if (AppConst.DebugMode || Application.isEditor) {
                // The disk is rescanned only when the name is missing from files, and the map is
                // cleared first so deleted files drop out. A name that never exists causes a full
                // rescan on every call.
                if (!files.ContainsKey(_lua_name)) {
                    paths.Clear();
                    files.Clear();
                    RecursiveLuaFiles(Application.dataPath);
                }
                if (files.ContainsKey(_lua_name)) {
                    // If the file was removed after the scan, ReadAllBytes throws and the
                    // exception reaches the caller.
                    byte[] bytes = File.ReadAllBytes(files[_lua_name]);
                    if (!lua_bytes.ContainsKey(_lua_name)) {
                        lua_bytes.Add(_lua_name, bytes);
                    }
                    if (_ok != null) {
                        _ok(bytes);
                    }
                }
            } else {
                // Only non-null bytes are memoized, so a failed bundle read can be retried later.
                DelegateByteArray callback = (byte[] _bytes) => {
                    if (_bytes != null) {
                        if (!lua_bytes.ContainsKey(_lua_name)) {
                            lua_bytes.Add(_lua_name, _bytes);
                        }
                        if (_ok != null) {
                            _ok(_bytes);
                        }
                    }
                };
                LoadFileBytes(AppConst.LuaBundleName, _lua_name, callback);
            }
        }

        private void LoadFileBytes(string assetBundleName, string assetName, DelegateByteArray _ok) {
            // The bundle path is Util.DataPath joined with the bundle name, for example DataPath
            // plus "lua.unity3d".
            string bundlePath = Path.Combine(Util.DataPath, assetBundleName);
            AssetBundle bundle = AssetBundle.LoadFromFile(bundlePath);
            // A bundle not in the data path, such as before the download, gives no callback.
            if (bundle == null) {
                return;
            }
            TextAsset text = bundle.LoadAsset<TextAsset>(assetName);
            if (text != null && _ok != null) {
                _ok(text.bytes);
            }
            // Unload(false) releases the bundle but keeps loaded objects. The bytes have already
            // gone to the callback.
            bundle.Unload(false);
        }

        private IEnumerator LoadFileBytesSync(string assetBundleName, string assetName, DelegateByteArray _ok) {
            AssetBundleLoadAssetOperation request = AssetBundleManager.Install.LoadAssetAsync(assetBundleName, assetName, typeof(TextAsset));
            if (request == null) {
                yield break;
            }
            yield return StartCoroutine(request);
            TextAsset obj = request.GetAsset<TextAsset>();
            if (obj != null) {
                if (!mapAssetBundle.ContainsKey(assetBundleName)) {
                    mapAssetBundle.Add(assetBundleName, new AssetBundleRes(assetBundleName));
                }
                mapAssetBundle[assetBundleName].AddBytes(assetName, obj.bytes);
                if (_ok != null) {
                    _ok(obj.bytes);
                }
            }
            UnloadAssetBundle(assetBundleName);
        }

        public bool IsDone(string assetBundleName) {
            LoadedAssetBundle bundle = AssetBundleManager.Install.GetLoadedAssetBundle(assetBundleName);
            if (bundle != null) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The bundle is not unloaded here. Update does it after the entry has waited more than one
        /// second.
        /// </summary>
        public void UnloadAssetBundle(string assetBundleName) {
            listUnloadName.Add(new QueueInfo(assetBundleName));
        }

        public void ClearAssetBundle(string assetBundleName) {
            if (mapAssetBundle.ContainsKey(assetBundleName)) {
                mapAssetBundle[assetBundleName].ClearAll();
                mapAssetBundle.Remove(assetBundleName);
            }
        }

        private void RecursiveLuaFiles(string path) {
            // Walks the tree depth-first, filling files by file name only, so a file's folder does
            // not affect its key.
            string[] fileNames = Directory.GetFiles(path);
            string[] dirs = Directory.GetDirectories(path);
            foreach (string filename in fileNames) {
                string ext = Path.GetExtension(filename);
                // The match is exact and case-sensitive, so ".LUA" files are not found. Of two .lua
                // files with the same name anywhere under the folder, the one found last is kept.
                if (ext.Equals(".lua")) {
                    files[Path.GetFileName(filename)] = filename.Replace('\\', '/');
                }
            }
            foreach (string dir in dirs) {
                // Each subfolder is recorded in paths before it is searched.
                paths.Add(dir.Replace('\\', '/'));
                RecursiveLuaFiles(dir);
            }
        }
    }
}
