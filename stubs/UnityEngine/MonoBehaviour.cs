// Stand-in for UnityEngine.MonoBehaviour and the yield instructions (Unity engine): Invoke, coroutines.
using System;
using System.Collections;
using System.Linq;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);

        public void Invoke(string methodName, float time) => EngineLoop.s_invokes.Add(new EngineLoop.Timer { owner = this, method = methodName, due = Time.s_time + time, rate = -1 });
        public void InvokeRepeating(string methodName, float time, float repeatRate) => EngineLoop.s_invokes.Add(new EngineLoop.Timer { owner = this, method = methodName, due = Time.s_time + time, rate = repeatRate });
        public void CancelInvoke() => EngineLoop.s_invokes.RemoveAll(t => t.owner == (object)this);
        public void CancelInvoke(string methodName) => EngineLoop.s_invokes.RemoveAll(t => t.owner == (object)this && t.method == methodName);
        public bool IsInvoking() => EngineLoop.s_invokes.Any(t => t.owner == (object)this);
        public bool IsInvoking(string methodName) => EngineLoop.s_invokes.Any(t => t.owner == (object)this && t.method == methodName);

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (m_go == null || !m_go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = this };
            c.stack.Push(routine);
            EngineLoop.s_coroutines.Add(c);
            c.Step();
            return c;
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.Stop(); }
        public void StopCoroutine(IEnumerator routine) { foreach (var c in EngineLoop.s_coroutines.Where(c => c.owner == (object)this && c.root == routine).ToArray()) c.Stop(); }
        public void StopAllCoroutines() { foreach (var c in EngineLoop.s_coroutines.Where(c => c.owner == (object)this).ToArray()) c.Stop(); }
    }

    public class YieldInstruction { }

    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly System.Collections.Generic.Stack<IEnumerator> stack = new System.Collections.Generic.Stack<IEnumerator>();
        internal IEnumerator root;
        internal bool done, atEndOfFrame;
        internal int frame;       // resume no earlier than this frame
        internal double until;    // WaitForSeconds end (game time)
        internal object waitFor;  // Coroutine or AsyncOperation

        internal void Stop() { done = true; stack.Clear(); EngineLoop.s_coroutines.Remove(this); }

        internal bool Ready(bool endOfFrame)
        {
            if (done || atEndOfFrame != endOfFrame || Time.frameCount < frame || Time.s_time + 1e-5 < until) return false;
            if (waitFor is Coroutine c) return c.done;
            if (waitFor is AsyncOperation op) return op.isDone;
            return true;
        }

        // Runs the routine up to its next yield and records what it waits for.
        internal void Step()
        {
            root ??= stack.Peek();
            while (stack.Count > 0)
            {
                var e = stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex); break; }
                if (!more) { stack.Pop(); continue; }
                object y = e.Current;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                waitFor = null; until = 0; atEndOfFrame = false;
                frame = Time.frameCount + 1;
                if (y is WaitForEndOfFrame) { atEndOfFrame = true; frame = EngineLoop.s_endOfFrame ? Time.frameCount + 1 : Time.frameCount; }
                else if (y is WaitForSeconds w) { until = Time.s_time + w.m_Seconds; frame = 0; }
                else if (y is Coroutine || y is AsyncOperation)
                {
                    waitFor = y; frame = 0;
                    if (y is Coroutine c ? c.done : ((AsyncOperation)y).isDone) continue;
                }
                return;
            }
            Stop();
            foreach (var w in EngineLoop.s_coroutines.Where(w => w.waitFor == this).ToArray()) w.Step();
        }
    }
}
