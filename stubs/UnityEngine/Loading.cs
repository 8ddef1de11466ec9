// Stand-in for UnityEngine's loading APIs (AsyncOperation, AssetBundle over bundle folders, Resources, SceneManager, WWW).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    // Finishes on the frame after it was made (and only once allowSceneActivation is true).
    public class AsyncOperation : YieldInstruction
    {
        readonly int m_frame = Time.frameCount;
        readonly Action m_onDone;
        bool m_done;
        internal AsyncOperation(Action onDone = null) { m_onDone = onDone; EngineLoop.s_operations.Add(this); }
        public bool isDone => m_done;
        /// <summary>
        /// Progress only ever reads 0, 0.9 or 1 here, while Unity reports values that rise during
        /// the load.
        /// </summary>
        public float progress => m_done ? 1f : allowSceneActivation ? 0f : 0.9f;
        public bool allowSceneActivation { get; set; } = true;
        internal void Tick()
        {
            if (m_done || Time.frameCount <= m_frame || !allowSceneActivation) return;
            m_done = true;
            EngineLoop.s_operations.Remove(this);
            m_onDone?.Invoke();
        }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        internal AssetBundleRequest(Object[] all) { allAssets = all; }
        public Object asset => allAssets.FirstOrDefault();
        public Object[] allAssets { get; }
    }

    public class AssetBundle : Object
    {
        internal static readonly List<AssetBundle> s_loaded = new List<AssetBundle>();
        internal string m_dir;
        internal readonly Dictionary<string, Object> m_cache = new Dictionary<string, Object>();

        public static AssetBundle LoadFromFile(string path)
        {
            string full = Path.GetFullPath(path);
            if (!Directory.Exists(full)) { Debug.LogError("Unable to open archive file: " + path); return null; }
            if (s_loaded.Any(b => b.m_dir == full))
            {
                Debug.LogError("The AssetBundle '" + path + "' can't be loaded because another AssetBundle with the same files is already loaded.");
                return null;
            }
            var bundle = new AssetBundle { m_dir = full, m_name = Path.GetFileName(full) };
            s_loaded.Add(bundle);
            return bundle;
        }
        public static void UnloadAllAssetBundles(bool unloadAllObjects) { foreach (var b in s_loaded.ToArray()) b.Unload(unloadAllObjects); }

        public T LoadAsset<T>(string name) where T : Object => LoadAsset(name, typeof(T)) as T;
        public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));
        public Object LoadAsset(string name, Type type)
        {
            if (m_destroyed) throw new InvalidOperationException("The AssetBundle has been unloaded.");
            string key = name + "|" + type.FullName;
            if (m_cache.TryGetValue(key, out var o) && o) return o;
            o = Loader.Load(m_dir, name, type);
            if (o != null) m_cache[key] = o;
            return o;
        }
        public AssetBundleRequest LoadAssetAsync<T>(string name) => LoadAssetAsync(name, typeof(T));
        public AssetBundleRequest LoadAssetAsync(string name) => LoadAssetAsync(name, typeof(Object));
        public AssetBundleRequest LoadAssetAsync(string name, Type type) => new AssetBundleRequest(LoadAsset(name, type) is Object o ? new[] { o } : new Object[0]);
        public void Unload(bool unloadAllLoadedObjects)
        {
            s_loaded.Remove(this);
            if (unloadAllLoadedObjects) foreach (var o in m_cache.Values) EngineLoop.DestroyNow(o);
            m_cache.Clear();
            m_destroyed = true;
        }
    }

    // Reads assets from a folder: text files, prefab files, placeholders for textures and audio clips.
    internal static class Loader
    {
        internal static string Find(string dir, string name, string ext)
        {
            foreach (var n in ext == null ? new[] { name } : new[] { name + ext, name })
                if (File.Exists(Path.Combine(dir, n))) return Path.Combine(dir, n);
            if (!Directory.Exists(dir)) return null;
            string lower = name.Replace('\\', '/').ToLowerInvariant();
            return Directory.GetFiles(dir, "*", SearchOption.AllDirectories).FirstOrDefault(f =>
            {
                string rel = Path.GetRelativePath(dir, f).Replace('\\', '/').ToLowerInvariant();
                return rel == lower || Path.GetFileName(rel) == lower || Path.ChangeExtension(rel, null) == lower || Path.GetFileNameWithoutExtension(rel) == lower;
            });
        }

        internal static Object Load(string dir, string name, Type type)
        {
            string file = Find(dir, name, type == typeof(GameObject) || type == typeof(Object) ? ".prefab" : null);
            if (file == null) return null;
            string assetName = Path.GetFileName(file);
            if (file.EndsWith(".prefab", StringComparison.OrdinalIgnoreCase) && type.IsAssignableFrom(typeof(GameObject)))
                return Prefab.Load(file, Path.GetFileNameWithoutExtension(file));
            if (type.IsAssignableFrom(typeof(TextAsset))) return new TextAsset(File.ReadAllBytes(file), assetName);
            if (type.IsAssignableFrom(typeof(Texture2D)))
            {
                var t = new Texture2D(2, 2) { m_name = assetName };
                t.LoadImage(File.ReadAllBytes(file));
                return t;
            }
            if (type == typeof(AudioClip)) return new AudioClip { m_name = assetName };
            return null;
        }
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        /// <summary>
        /// Resources come only from the folder named by the UNITY_RESOURCES_PATH environment
        /// variable, and nothing loads when it is unset; Unity loads from assets built out of the
        /// project's Resources folders.
        /// </summary>
        public static Object Load(string path, Type type) =>
            Environment.GetEnvironmentVariable("UNITY_RESOURCES_PATH") is string dir && dir != "" ? Loader.Load(dir, path, type) : null;
        // The object stays usable; its next load from a bundle reads it again.
        public static void UnloadAsset(Object assetToUnload)
        {
            foreach (var b in AssetBundle.s_loaded)
                foreach (var k in b.m_cache.Where(p => ReferenceEquals(p.Value, assetToUnload)).Select(p => p.Key).ToArray()) b.m_cache.Remove(k);
        }
        /// <summary>
        /// Nothing is unloaded here: the operation only completes on a later frame, whereas Unity
        /// frees assets that nothing references.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();
    }

    // Reads file:// URLs at once and fetches http(s):// URLs on a background task.
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient s_http = new HttpClient(new HttpClientHandler { UseProxy = false });
        volatile bool m_done;
        byte[] m_bytes;
        string m_error;
        long m_total, m_read;

        public WWW(string url)
        {
            this.url = url;
            if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) Fetch().Wait();
            else Task.Run(Fetch);
        }
        public string url { get; }
        public bool isDone => m_done;
        public float progress => m_done ? 1f : m_total > 0 ? (float)Interlocked.Read(ref m_read) / m_total : 0f;
        public string error => m_done ? m_error : null;
        public byte[] bytes => m_done && m_bytes != null ? m_bytes : new byte[0];
        public string text => Encoding.UTF8.GetString(bytes).TrimStart('\uFEFF');
        public Texture2D texture { get { var t = new Texture2D(2, 2); t.LoadImage(bytes); return t; } }
        public override bool keepWaiting => !m_done;
        public void Dispose() { }
        public static string UnEscapeURL(string s) => Uri.UnescapeDataString(s.Replace('+', ' '));

        async Task Fetch()
        {
            try
            {
                if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                {
                    m_bytes = File.ReadAllBytes(Uri.UnescapeDataString(url.Substring(7)));
                    m_total = m_read = m_bytes.Length;
                }
                else if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                {
                    using var resp = await s_http.GetAsync(url, HttpCompletionOption.ResponseHeadersRead);
                    if (!resp.IsSuccessStatusCode) m_error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                    m_total = resp.Content.Headers.ContentLength ?? 0;
                    using var stream = await resp.Content.ReadAsStreamAsync();
                    var ms = new MemoryStream();
                    var buf = new byte[16384];
                    int n;
                    while ((n = await stream.ReadAsync(buf, 0, buf.Length)) > 0) { ms.Write(buf, 0, n); Interlocked.Add(ref m_read, n); }
                    m_bytes = ms.ToArray();
                }
                else m_error = "<url> malformed";
            }
            catch (Exception e) { m_error = e.Message; }
            m_done = true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
        public bool isLoaded => !string.IsNullOrEmpty(name);
        public bool IsValid() => isLoaded;
    }

    // Scenes are not built: loading one checks that a loaded bundle holds it and records its name; a single-mode
    // load, when it completes, destroys every root object of the old scenes not marked DontDestroyOnLoad.
    public static class SceneManager
    {
        internal static string s_active = "";
        public static Scene GetActiveScene() => new Scene { name = s_active };
        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) => LoadSceneAsync(sceneName, mode);
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            string name = Path.GetFileNameWithoutExtension(sceneName);
            if (!AssetBundle.s_loaded.Any(b => File.Exists(Path.Combine(b.m_dir, name)) || File.Exists(Path.Combine(b.m_dir, name + ".unity"))))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return null;
            }
            return new AsyncOperation(() =>
            {
                if (mode != LoadSceneMode.Single) return;
                EngineLoop.DestroyRoots(g => !g.m_keepOnLoad && !g.m_template);
                s_active = name;
            });
        }
    }
}
