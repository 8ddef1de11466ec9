// Stand-in for Unity's prefab assets: reads the plain-text prefab file into an inactive template GameObject.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    // Format, one statement a line (indentation ignored, '#' starts a comment line):
    //   object <path> [inactive]   "Root", then "Root/Child"...; parents come first
    //   component <TypeName>       adds a component (or selects the Transform) on the last object
    //   <member> = <value>         sets a field or property of the last component (of the object before any)
    // Values: number, true/false, "string", (x,y[,z[,w]]), #RRGGBB[AA], enum name, null, @<path> or @<path>:<TypeName>.
    internal static class Prefab
    {
        static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>();

        internal static Type FindType(string name)
        {
            lock (s_types)
            {
                if (s_types.TryGetValue(name, out var t)) return t;
                // The loaded assemblies and those they reference, as the player loads every script assembly.
                var loaded = AppDomain.CurrentDomain.GetAssemblies();
                var all = loaded.Concat(loaded.SelectMany(a => a.GetReferencedAssemblies()).Select(n => { try { return Assembly.Load(n); } catch (Exception) { return null; } }).Where(a => a != null)).Distinct().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null); } })
                    .Where(x => typeof(Component).IsAssignableFrom(x)).ToList();
                // Component types are matched by name, first by full name and then by short name,
                // whereas a Unity prefab identifies each script by its asset GUID.
                t = all.FirstOrDefault(x => x.FullName == name) ?? all.FirstOrDefault(x => x.Name == name);
                if (t != null) s_types[name] = t;
                return t;
            }
        }

        internal static GameObject Load(string file, string assetName)
        {
            var objs = new Dictionary<string, GameObject>();
            var refs = new List<Action>();
            GameObject root = null, cur = null;
            Component comp = null;
            int n = 0;
            foreach (var raw in File.ReadAllLines(file))
            {
                n++;
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == '#') continue;
                string where = file + ":" + n + ": ";
                if (line.StartsWith("object "))
                {
                    string path = line.Substring(7).Trim();
                    bool inactive = path.EndsWith(" inactive");
                    if (inactive) path = path.Substring(0, path.Length - 9).TrimEnd();
                    int slash = path.LastIndexOf('/');
                    cur = new GameObject(slash < 0 ? assetName : path.Substring(slash + 1));
                    if (slash < 0)
                    {
                        if (root != null) throw new FormatException(where + "a second root object");
                        root = cur;
                        root.m_template = true;
                    }
                    else if (objs.TryGetValue(path.Substring(0, slash), out var parent)) cur.transform.SetParentRaw(parent.transform);
                    else throw new FormatException(where + "unknown parent of " + path);
                    cur.m_active = !inactive;
                    objs[path] = cur;
                    comp = null;
                }
                else if (line.StartsWith("component "))
                {
                    if (cur == null) throw new FormatException(where + "component before any object");
                    var type = FindType(line.Substring(10).Trim()) ?? throw new FormatException(where + "unknown component type");
                    comp = cur.AddComponent(type);
                }
                else
                {
                    int eq = line.IndexOf('=');
                    if (eq < 0 || cur == null) throw new FormatException(where + "expected <member> = <value>");
                    Set((object)comp ?? cur, line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim(), objs, refs, where);
                }
            }
            if (root == null) throw new FormatException(file + ": no object");
            foreach (var r in refs) r();
            return root;
        }

        static void Set(object target, string member, string value, Dictionary<string, GameObject> objs, List<Action> refs, string where)
        {
            Type mt = null;
            Action<object> set = null;
            for (var t = target.GetType(); t != null && set == null; t = t.BaseType)
            {
                const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                // A writable property is set through its setter, so the setter's code runs,
                // whereas Unity's prefab data holds only serialized fields and loading a prefab
                // never calls a property setter.
                if (t.GetField(member, Flags) is FieldInfo f) { mt = f.FieldType; set = v => f.SetValue(target, v); }
                else if (t.GetProperty(member, Flags) is PropertyInfo p && p.CanWrite) { mt = p.PropertyType; set = v => p.SetValue(target, v); }
            }
            if (set == null) throw new FormatException(where + "no member " + member + " on " + target.GetType().Name);
            if (value.StartsWith("@"))
            {
                refs.Add(() =>
                {
                    var parts = value.Substring(1).Split(':');
                    if (!objs.TryGetValue(parts[0], out var go)) throw new FormatException(where + "unknown object " + parts[0]);
                    object o = parts.Length > 1 ? go.GetComponent(FindType(parts[1]) ?? throw new FormatException(where + "unknown type " + parts[1]))
                        : typeof(Component).IsAssignableFrom(mt) ? go.GetComponent(mt) : go;
                    set(o);
                });
                return;
            }
            set(Parse(value, mt, where));
        }

        static float ParseFloat(string s) => float.Parse(s.Trim(), CultureInfo.InvariantCulture);

        static object Parse(string v, Type t, string where)
        {
            if (v == "null") return null;
            if (v.StartsWith("\"") && v.EndsWith("\"") && v.Length >= 2) return Regex.Unescape(v.Substring(1, v.Length - 2));
            if (v.StartsWith("(") && v.EndsWith(")"))
            {
                var f = v.Substring(1, v.Length - 2).Split(',').Select(ParseFloat).ToArray();
                float Get(int i) => i < f.Length ? f[i] : 0f;
                if (t == typeof(Vector2)) return new Vector2(Get(0), Get(1));
                if (t == typeof(Vector3)) return new Vector3(Get(0), Get(1), Get(2));
                if (t == typeof(Vector4)) return new Vector4(Get(0), Get(1), Get(2), Get(3));
                if (t == typeof(Quaternion)) return f.Length == 3 ? Quaternion.Euler(f[0], f[1], f[2]) : new Quaternion(Get(0), Get(1), Get(2), Get(3));
                if (t == typeof(Rect)) return new Rect(Get(0), Get(1), Get(2), Get(3));
                if (t == typeof(Color)) return new Color(Get(0), Get(1), Get(2), f.Length > 3 ? f[3] : 1f);
            }
            if (v.StartsWith("#") && (v.Length == 7 || v.Length == 9))
            {
                var b = Enumerable.Range(0, (v.Length - 1) / 2).Select(i => Convert.ToByte(v.Substring(1 + 2 * i, 2), 16)).ToArray();
                var c = new Color32(b[0], b[1], b[2], b.Length > 3 ? b[3] : (byte)255);
                if (t == typeof(Color32)) return c;
                if (t == typeof(Color)) return (Color)c;
            }
            if (t == typeof(bool) && (v == "true" || v == "false")) return v == "true";
            if (t.IsEnum) return Enum.Parse(t, v);
            if (t == typeof(string)) return v;
            if (double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out var d))
                return t == typeof(object) ? d : Convert.ChangeType(d, t, CultureInfo.InvariantCulture);
            throw new FormatException(where + "can't read " + v + " as " + t.Name);
        }
    }
}
