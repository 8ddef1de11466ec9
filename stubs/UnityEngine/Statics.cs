// Stand-in for UnityEngine's static services (Time, Debug, Application, Screen, PlayerPrefs, Input, SystemInfo) and their enums.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    /// <summary>
    /// Game time advances by a fixed step of one over targetFrameRate, or 1/30 s when that is not
    /// above zero, so 40 frames at 20 fps give exactly 2 s. Unity instead measures real frame time.
    /// </summary>
    public static class Time
    {
        internal static double s_time;
        static readonly Stopwatch s_clock = Stopwatch.StartNew();
        public static float deltaTime { get; private set; }
        public static float time => (float)s_time;
        public static int frameCount { get; private set; }
        public static float realtimeSinceStartup => (float)s_clock.Elapsed.TotalSeconds;

        internal static void Advance()
        {
            int fps = Application.targetFrameRate > 0 ? Application.targetFrameRate : 30;
            deltaTime = 1f / fps;
            s_time += deltaTime;
            frameCount++;
        }
        internal static void Reset() { s_time = 0; deltaTime = 0; frameCount = 0; }
    }

    public static class Debug
    {
        /// <summary>
        /// Messages go to standard output and the context argument is ignored, unlike Unity, which
        /// writes to its console log.
        /// </summary>
        public static void Log(object message) => Console.Out.WriteLine(message);
        public static void Log(object message, Object context) => Log(message);
        public static void LogWarning(object message) => Console.Out.WriteLine("Warning: " + message);
        public static void LogWarning(object message, Object context) => LogWarning(message);
        public static void LogError(object message) => Console.Out.WriteLine("Error: " + message);
        public static void LogError(object message, Object context) => LogError(message);
        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
        public static void LogException(Exception exception)
        {
            // The exception is also added to EngineLoop.Exceptions under its lock, where tests
            // look for it. Unity only logs it.
            lock (EngineLoop.Exceptions) EngineLoop.Exceptions.Add(exception);
            Console.Out.WriteLine("Exception: " + exception);
        }
        public static void LogException(Exception exception, Object context) => LogException(exception);
    }

    public static class Application
    {
        static string Env(string name) => Environment.GetEnvironmentVariable(name);
        static string Dir(string name, string fallback) => (string.IsNullOrEmpty(Env(name)) ? fallback : Env(name)).Replace('\\', '/').TrimEnd('/');
        /// <summary>
        /// Paths come from environment variables when they are set, with backslashes turned to
        /// slashes and no trailing slash. Unity fixes these folders per platform.
        /// </summary>
        public static string dataPath => Dir("UNITY_DATA_PATH", Path.Combine(Directory.GetCurrentDirectory(), "Assets"));
        public static string streamingAssetsPath => Dir("UNITY_STREAMING_ASSETS_PATH", dataPath + "/StreamingAssets");
        public static string persistentDataPath => Dir("UNITY_PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "unity_persistent"));
        public static RuntimePlatform platform => Enum.TryParse(Env("UNITY_PLATFORM"), out RuntimePlatform p) ? p : RuntimePlatform.LinuxPlayer;
        public static bool isEditor => Env("UNITY_IS_EDITOR") == "1";
        public static bool isMobilePlatform => platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer;
        public static bool isConsolePlatform => platform == RuntimePlatform.PS4 || platform == RuntimePlatform.XboxOne || platform == RuntimePlatform.Switch;
        public static SystemLanguage systemLanguage => Enum.TryParse(Env("UNITY_SYSTEM_LANGUAGE"), out SystemLanguage l) ? l : SystemLanguage.English;
        public static NetworkReachability internetReachability => EngineLoop.InternetReachability;
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// This is a fixed string, where Unity returns the version set in the player settings.
        /// </summary>
        public static string version => "1.0";
        public static void Quit() { PlayerPrefs.Save(); EngineLoop.QuitRequested = true; }
        /// <summary>
        /// Only logs the address, where Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL: " + url);
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1120;
        public static int height { get; private set; } = 700;
        public static bool fullScreen { get; set; }
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
        internal static void Reset() => SetResolution(1120, 700, false);
    }

    // Kept in memory and written through to one text file (type, key, value a line) under persistentDataPath.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> s_values;
        static string s_file;
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, object> Values
        {
            get
            {
                if (s_values != null && s_file == FilePath) return s_values;
                s_file = FilePath;
                s_values = new Dictionary<string, object>();
                if (File.Exists(s_file))
                    foreach (var line in File.ReadAllLines(s_file))
                    {
                        var p = line.Split('\t');
                        if (p.Length != 3) continue;
                        string k = Unesc(p[1]), v = Unesc(p[2]);
                        s_values[k] = p[0] == "int" ? int.Parse(v) : p[0] == "float" ? float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : (object)v;
                    }
                return s_values;
            }
        }
        static string Esc(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        static string Unesc(string s) => Regex.Replace(s, @"\\(.)", m => m.Groups[1].Value switch { "t" => "\t", "n" => "\n", "r" => "\r", var x => x });

        /// <summary>
        /// Every change is written to the file at once, whereas Unity writes on Save or on quit.
        /// </summary>
        static void Set(string key, object value) { Values[key] = value; Save(); }
        static T Get<T>(string key, T dflt) => Values.TryGetValue(key, out var v) && v is T t ? t : dflt;
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);
        public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public static float GetFloat(string key, float defaultValue = 0f) => Get(key, defaultValue);
        public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteKey(string key) { Values.Remove(key); Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
        public static void Save()
        {
            if (s_values == null) return;
            Directory.CreateDirectory(Path.GetDirectoryName(s_file));
            File.WriteAllLines(s_file, s_values.Select(p => (p.Value is int ? "int" : p.Value is float ? "float" : "string") + "\t" + Esc(p.Key) + "\t" +
                Esc(p.Value is float f ? f.ToString("R", System.Globalization.CultureInfo.InvariantCulture) : p.Value.ToString())));
        }
        internal static void Reset() { s_values = null; s_file = null; }
    }

    // Input state is set by the player or tests through the Set* methods (not Unity APIs); Down/Up last one frame.
    public static class Input
    {
        static readonly HashSet<int> s_buttons = new HashSet<int>(), s_down = new HashSet<int>(), s_up = new HashSet<int>();
        static readonly HashSet<KeyCode> s_keys = new HashSet<KeyCode>(), s_keysDown = new HashSet<KeyCode>(), s_keysUp = new HashSet<KeyCode>();
        public static Vector3 mousePosition { get; set; }
        public static Vector2 mouseScrollDelta { get; set; }
        public static bool GetMouseButton(int button) => s_buttons.Contains(button);
        public static bool GetMouseButtonDown(int button) => s_down.Contains(button);
        public static bool GetMouseButtonUp(int button) => s_up.Contains(button);
        public static bool GetKey(KeyCode key) => s_keys.Contains(key);
        public static bool GetKeyDown(KeyCode key) => s_keysDown.Contains(key);
        public static bool GetKeyUp(KeyCode key) => s_keysUp.Contains(key);
        public static void SetMouseButton(int button, bool pressed) => Set(s_buttons, s_down, s_up, button, pressed);
        public static void SetKey(KeyCode key, bool pressed) => Set(s_keys, s_keysDown, s_keysUp, key, pressed);
        static void Set<T>(HashSet<T> held, HashSet<T> down, HashSet<T> up, T k, bool pressed)
        {
            if (pressed ? held.Add(k) : held.Remove(k)) (pressed ? down : up).Add(k);
        }
        internal static void EndFrame() { s_down.Clear(); s_up.Clear(); s_keysDown.Clear(); s_keysUp.Clear(); mouseScrollDelta = Vector2.zero; }
        internal static void Reset() { EndFrame(); s_buttons.Clear(); s_keys.Clear(); mousePosition = Vector3.zero; }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier => Environment.GetEnvironmentVariable("UNITY_DEVICE_ID") ?? Environment.MachineName.ToLowerInvariant();
        public static string deviceName => Environment.MachineName;
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13,
        LinuxEditor = 16, WebGLPlayer = 17, PS4 = 25, XboxOne = 27, Switch = 32
    }

    public enum SystemLanguage { Chinese = 6, English = 10, French = 14, German = 15, Japanese = 22, Korean = 23, Portuguese = 28, Russian = 30, Spanish = 34, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42 }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Delete = 127, UpArrow = 273, DownArrow, RightArrow, LeftArrow, Mouse0 = 323, Mouse1, Mouse2 }
}
