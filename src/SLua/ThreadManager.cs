using UnityEngine;
using UnityEngine.Scripting;
using SLua;
using System;
using System.Collections.Generic;

namespace SLua
{
    /// <summary>
    /// Main-thread queue: background code calls DispatchEvent, and SendEvent later runs the
    /// registered listeners for each queued event, then empties the queue.
    /// </summary>
    [Preserve]
    [SLua.CustomLuaClass]
    public class ThreadManager : MonoBehaviour
    {
        //
        public class NotificationThread
        {
            public ThreadEvent Event;
            public NotiData Data;
        }

        //
        public static ThreadManager Install { get; private set; }
        //
        private List<NotificationThread> Events = new List<NotificationThread>();
        //
        private Dictionary<ThreadEvent, Action<NotiData>> eventListeners = new Dictionary<ThreadEvent, Action<NotiData>>();

        /*****************************************************/
        private void Awake()
        {
            //实例化
            Install = this;
        }

        /// <summary>
        /// 添加事件
        /// </summary>
        public void AddEvent(ThreadEvent Event, Action<NotiData> Listener)
        {
            // A second listener for the same event is combined into one multicast delegate, so
            // both run in the order they were added.
            Action<NotiData> Listeners = null;

            if (eventListeners.ContainsKey(Event))
            {
                Listeners = eventListeners[Event];
                eventListeners[Event] = Listeners + Listener;
            }
            else
            {
                Listeners = Listener;
                eventListeners.Add(Event, Listener);
            }
        }

        //发送获取
        [DoNotToLua]
        public void SendEvent()
        {
            // SendEvent reads and clears Events on the calling thread, and DispatchEvent adds with
            // no lock, so both must run on one thread.
            if (Events.Count <= 0) return;

            for (int i = 0; i < Events.Count; i++)
            {
                NotificationThread noti = Events[i];

                // Events with no listener are skipped and still dropped by the Clear below.
                if (!eventListeners.ContainsKey(noti.Event)) continue;

                eventListeners[noti.Event](noti.Data);
            }

            // Clearing after the loop means events queued by a listener during this pass are lost
            // too.
            Events.Clear();
        }

        /// <summary>
        /// 派发事件 - 统一处理事件
        /// </summary>
        [DoNotToLua]
        public void DispatchEvent(ThreadEvent Event, NotiData Data)
        {
            NotificationThread noti = new NotificationThread();
            noti.Event = Event;
            noti.Data = Data;
            //
            Events.Add(noti);
        }
    }
}
