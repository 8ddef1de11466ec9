// Stand-in for the Unity player loop (not a Unity API): runs frames in Unity's call order, for the player and tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal class Timer { public MonoBehaviour owner; public string method; public double due; public float rate; public Action action; }

        internal static readonly List<GameObject> s_objects = new List<GameObject>();
        internal static readonly List<Object> s_pendingDestroy = new List<Object>();
        internal static readonly List<Timer> s_invokes = new List<Timer>();
        internal static readonly List<Timer> s_later = new List<Timer>();
        internal static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        internal static readonly List<AsyncOperation> s_operations = new List<AsyncOperation>();
        internal static bool s_endOfFrame;

        public static bool QuitRequested { get; internal set; }
        // What OnGUI drew in the last frame: labels (text set) and textures, in drawing order.
        public static readonly List<GuiRecord> Gui = new List<GuiRecord>();
        public static IEnumerable<string> GuiLabels => Gui.Where(g => g.text != null).Select(g => g.text);
        // Exceptions thrown by scripts (logged and swallowed, as the engine does).
        public static readonly List<Exception> Exceptions = new List<Exception>();
        public static NetworkReachability InternetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }
        public static bool RunUntil(Func<bool> done, int maxFrames)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (done()) return true;
                Frame();
                System.Threading.Thread.Sleep(1); // lets background work (downloads, threads) move on between frames
            }
            return done();
        }

        public static void Frame()
        {
            FlushDestroys();
            Time.Advance();
            var all = Behaviours();
            foreach (var b in all)
                if (b.m_live && !b.m_started && !b.m_destroyed) { b.m_started = true; Send(b, "Start"); }
            // FixedUpdate runs exactly once per frame here, whereas Unity runs it zero or more
            // times per frame, as many times as the fixed time step fits into the elapsed time.
            Phase(all, "FixedUpdate");
            Phase(all, "Update");
            foreach (var t in s_later.Where(t => t.due <= Time.s_time + 1e-5).ToArray()) { s_later.Remove(t); t.action(); }
            foreach (var t in s_invokes.OrderBy(t => t.due).ToArray())
            {
                if (t.owner.m_destroyed) { s_invokes.Remove(t); continue; }
                while (s_invokes.Contains(t) && t.due <= Time.s_time + 1e-5)
                {
                    if (t.rate > 0) t.due += t.rate; else s_invokes.Remove(t);
                    if (!Call(t.owner, t.method, null)) Debug.LogError("Trying to Invoke method: " + t.owner.GetType().Name + "." + t.method + " couldn't be called.");
                }
            }
            foreach (var op in s_operations.ToArray()) op.Tick();
            Resume(false);
            foreach (var a in all.OfType<Animator>()) if (a.m_live) a.Tick();
            Phase(all, "LateUpdate");
            Gui.Clear();
            // OnGUI is sent once per frame here, and the Gui record holds that single pass; Unity
            // calls OnGUI several times per frame, once for each GUI event such as layout, repaint
            // and input.
            Phase(all, "OnGUI");
            s_endOfFrame = true;
            Resume(true);
            s_endOfFrame = false;
            FlushDestroys();
            Input.EndFrame();
        }

        static void Resume(bool endOfFrame)
        {
            foreach (var c in s_coroutines.ToArray())
                if (c.owner.m_destroyed) c.Stop();
                else if (c.Ready(endOfFrame)) c.Step();
        }

        static List<Behaviour> Behaviours() => s_objects.SelectMany(g => g.m_comps).OfType<Behaviour>().ToList();

        static void Phase(List<Behaviour> all, string message)
        {
            foreach (var b in all)
                if (b.m_live && b.m_started && !b.m_destroyed) Send(b, message);
        }

        // The player closing: every object is destroyed (OnDisable, then OnDestroy).
        public static void Close() => DestroyRoots(g => true);

        internal static void DestroyRoots(Func<GameObject, bool> which)
        {
            foreach (var g in s_objects.Where(g => g.transform.m_parent == null && which(g)).ToArray()) DestroyNow(g);
        }

        public static void Reset()
        {
            Close();
            s_objects.Clear(); s_pendingDestroy.Clear(); s_invokes.Clear(); s_later.Clear(); s_coroutines.Clear(); s_operations.Clear();
            Gui.Clear(); Exceptions.Clear();
            QuitRequested = false;
            InternetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Time.Reset(); Screen.Reset(); Application.targetFrameRate = -1; PlayerPrefs.Reset(); Input.Reset(); GUI.Reset();
            AssetBundle.s_loaded.Clear();
            SceneManagement.SceneManager.s_active = "";
        }

        internal static void Later(float t, Action a) => s_later.Add(new Timer { due = Time.s_time + t, action = a });

        // Unity's rule: a behaviour wakes when its object is first active, then gets OnEnable/OnDisable as it goes live or not.
        internal static void Sync(Behaviour b)
        {
            var go = b.m_go;
            if (go == null || b.m_destroyed) return;
            if (go.activeInHierarchy && !b.m_awake)
            {
                b.m_awake = true;
                Send(b, "Awake");
            }
            bool live = go.activeInHierarchy && b.m_enabled && !b.m_destroyed;
            if (live == b.m_live) return;
            b.m_live = live;
            Send(b, live ? "OnEnable" : "OnDisable");
            if (!live && !go.activeInHierarchy && b is MonoBehaviour mb) mb.StopAllCoroutines();
        }

        internal static void SyncTree(GameObject go)
        {
            foreach (var b in go.m_comps.OfType<Behaviour>().ToArray()) Sync(b);
            foreach (var c in go.transform.m_children.ToArray()) SyncTree(c.m_go);
        }

        static void FlushDestroys()
        {
            while (s_pendingDestroy.Count > 0)
            {
                var o = s_pendingDestroy[0];
                s_pendingDestroy.RemoveAt(0);
                DestroyNow(o);
            }
        }

        internal static void DestroyNow(Object o)
        {
            if (ReferenceEquals(o, null) || o.m_destroyed) return;
            if (o is GameObject g)
            {
                Disable(g);
                Kill(g);
                g.transform.SetParentRaw(null);
            }
            else if (o is Transform) Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
            else if (o is Component c)
            {
                if (c is Behaviour b && b.m_live) { b.m_live = false; Send(b, "OnDisable"); }
                End(c);
                c.m_go.m_comps.Remove(c);
            }
            else o.m_destroyed = true;
        }

        static void Disable(GameObject g)
        {
            foreach (var b in g.m_comps.OfType<Behaviour>().ToArray())
                if (b.m_live) { b.m_live = false; Send(b, "OnDisable"); }
            foreach (var c in g.transform.m_children.ToArray()) Disable(c.m_go);
        }

        static void Kill(GameObject g)
        {
            foreach (var c in g.m_comps.ToArray()) End(c);
            foreach (var c in g.transform.m_children.ToArray()) Kill(c.m_go);
            g.m_destroyed = true;
            s_objects.Remove(g);
        }

        static void End(Component c)
        {
            if (c is MonoBehaviour mb)
            {
                if (mb.m_awake) Send(mb, "OnDestroy");
                mb.StopAllCoroutines();
                mb.CancelInvoke();
            }
            c.m_destroyed = true;
        }

        // Unity messages: instance methods of any visibility, found on the script's class or its bases.
        static readonly Dictionary<(Type, string, bool), MethodInfo> s_methods = new Dictionary<(Type, string, bool), MethodInfo>();
        internal static MethodInfo Method(Type type, string name, bool withArg)
        {
            lock (s_methods)
            {
                if (s_methods.TryGetValue((type, name, withArg), out var m)) return m;
                for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == (withArg ? 1 : 0));
                return s_methods[(type, name, withArg)] = m;
            }
        }

        static void Send(Behaviour b, string message)
        {
            if (b is MonoBehaviour mb) Call(mb, message, null);
        }

        internal static bool Call(MonoBehaviour mb, string name, object arg)
        {
            var m = arg != null ? Method(mb.GetType(), name, true) ?? Method(mb.GetType(), name, false) : Method(mb.GetType(), name, false) ?? Method(mb.GetType(), name, true);
            if (m == null) return false;
            try
            {
                var args = m.GetParameters().Length == 0 ? null : new[] { arg };
                if (m.Invoke(mb, args) is IEnumerator e && mb.m_go.activeInHierarchy) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
            return true;
        }
    }

    public class GuiRecord
    {
        public Rect rect;
        public string text;
        public Texture texture;
        public Color color;
        public int fontSize;
        public TextAnchor alignment;
        public override string ToString() => text ?? "[texture " + texture?.name + "]";
    }
}
