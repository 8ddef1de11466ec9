// Stand-in for UnityEngine.Animator, StateMachineBehaviour and ScriptableObject (Unity engine): no animation, only states and their callbacks.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)Activator.CreateInstance(typeof(T), true);
    }

    public struct AnimatorStateInfo
    {
        internal int m_hash;
        public int fullPathHash => m_hash;
        public float normalizedTime { get; internal set; }
        public bool IsName(string name) => Animator.StringToHash(name) == m_hash;
    }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    // One layer. A played state runs its behaviours' OnStateEnter, then OnStateUpdate each frame, and OnStateExit when another state is played.
    public class Animator : Behaviour
    {
        List<StateMachineBehaviour> m_behaviours = new List<StateMachineBehaviour>();
        int m_state;
        bool m_playing;
        double m_start;


        // Not a Unity API: stands for the behaviours the animator controller would hold.
        public void AddBehaviour(StateMachineBehaviour behaviour) => m_behaviours.Add(behaviour);
        public T GetBehaviour<T>() where T : StateMachineBehaviour => m_behaviours.OfType<T>().FirstOrDefault();
        public T[] GetBehaviours<T>() where T : StateMachineBehaviour => m_behaviours.OfType<T>().ToArray();

        public static int StringToHash(string name)
        {
            unchecked
            {
                int h = (int)2166136261;
                foreach (char c in name) h = (h ^ c) * 16777619;
                return h;
            }
        }

        /// <summary>
        /// normalizedTime here counts seconds since Play, not the fraction of the state's length
        /// that Unity gives, and layerIndex is ignored.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) =>
            new AnimatorStateInfo { m_hash = m_state, normalizedTime = m_playing ? (float)(Time.s_time - m_start) : 0f };

        public void Play(string stateName, int layer = -1, float normalizedTime = 0f) => Play(StringToHash(stateName), layer, normalizedTime);
        /// <summary>
        /// The layer is ignored and normalizedTime is taken as seconds. The behaviours are called
        /// at once, while Unity applies Play on its next update.
        /// </summary>
        public void Play(int stateNameHash, int layer = -1, float normalizedTime = 0f)
        {
            if (m_playing) Each((b, i) => b.OnStateExit(this, i, 0));
            m_state = stateNameHash; m_playing = true; m_start = Time.s_time - normalizedTime;
            Each((b, i) => b.OnStateEnter(this, i, 0));
        }


        internal void Tick() { if (m_playing) Each((b, i) => b.OnStateUpdate(this, i, 0)); }

        void Each(Action<StateMachineBehaviour, AnimatorStateInfo> call)
        {
            var info = GetCurrentAnimatorStateInfo(0);
            foreach (var b in m_behaviours.ToArray())
                try { call(b, info); } catch (Exception e) { Debug.LogException(e); }
        }
    }
}
