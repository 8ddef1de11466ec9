/*
 * Runs a Lua function as a Unity coroutine. Each resume's yielded value goes straight to Unity,
 * unless it is an IEnumerator, which is drained item by item. A YieldBreak item stops the drain
 * early and its values go into the next resume.
 */
using UnityEngine;
using System.Collections;

namespace SLua {
    public static class UnityExtension {
        internal class YieldBreak {
            public object[] values;

            public YieldBreak(params object[] values) {
                this.values = values;
            }
        }

        public static Coroutine StartCoroutine(this MonoBehaviour mb, LuaFunction func) {
            return mb.StartCoroutine(LuaCoroutine(func));
        }

        internal static IEnumerator LuaCoroutine(LuaFunction func) {
            LuaThreadWrapper thread = new LuaThreadWrapper(func);
            object[] return_values = null;
            while (true) {
                object yield_from_lua;
                // The values from the last YieldBreak, or null, are handed back to Lua; a false
                // result ends the coroutine.
                if (!thread.Resume(out yield_from_lua, return_values)) {
                    yield break;
                }
                IEnumerator enumerator = yield_from_lua as IEnumerator;
                if (enumerator != null) {
                    while (enumerator.MoveNext()) {
                        object current = enumerator.Current;
                        YieldBreak yieldBreak = current as YieldBreak;
                        if (yieldBreak != null) {
                            return_values = yieldBreak.values;
                            break;
                        }
                        // An ordinary item clears the values, so a drain that ends after it
                        // resumes Lua with null.
                        return_values = null;
                        yield return current;
                    }
                } else {
                    yield return yield_from_lua;
                }
            }
        }
    }
}
