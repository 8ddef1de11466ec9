/*
 * Runs a worker thread per ThreadManager that polls a static event queue under a static lock. A
 * "DOWNLOAD_START" event starts an asynchronous WebClient download. Its start, progress, end and
 * failure notices go through m_SyncEvent, which calls the listener stored by AddEvent and then
 * FacadeManager.SendMessageCommand, directly on whichever thread raises them. Awake creates the
 * thread, Start starts it, and OnDestroy clears the field so the loop stops.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;

/// <summary>
/// Key picks the handler in OnUpdate, and evParams is read by position.
/// </summary>
public class ThreadEvent {
    public string Key;
    public List<object> evParams = new List<object>();
}

public class NotiData {
    public string evName;
    public object evParam;

    public NotiData(string name, object param) {
        evName = name;
        evParam = param;
    }
}

namespace SLua {
    /// <summary>
    /// Runs queued events, such as file downloads, on a background thread.
    /// </summary>
    public class ThreadManager : MonoBehaviour {
        private delegate void ThreadSyncEvent(NotiData data);

        /// <summary>
        /// Static, so every instance's thread and AddEvent calls share one lock and one queue.
        /// </summary>
        private static readonly object m_lockObject = new object();
        private static Queue<ThreadEvent> events = new Queue<ThreadEvent>();

        private Thread thread;
        /// <summary>
        /// AddEvent overwrites this field, so only the most recent listener receives notices,
        /// including notices for events queued earlier.
        /// </summary>
        private Action<NotiData> func;
        private ThreadSyncEvent m_SyncEvent;

        public static ThreadManager Install {
            get { return FacadeManager.Install.Thread; }
        }

        void Awake() {
            m_SyncEvent = OnSyncEvent;
            // The thread is created here but not started until Start.
            thread = new Thread(OnUpdate);
        }

        void Start() {
            thread.Start();
        }

        public void AddEvent(ThreadEvent ev, Action<NotiData> func) {
            // While the worker handles an event it holds the same lock, so AddEvent waits until
            // that handler returns.
            lock (m_lockObject) {
                this.func = func;
                events.Enqueue(ev);
            }
        }

        private void OnSyncEvent(NotiData data) {
            if (func != null) {
                func(data);
            }
            // Every notice goes to the listener first, then to FacadeManager under the notice
            // name.
            FacadeManager.Install.SendMessageCommand(data.evName, data.evParam);
        }

        private void OnUpdate() {
            // The field is checked once per pass, with a 1 ms sleep between passes whether or not
            // an event was handled.
            while (thread != null) {
                lock (m_lockObject) {
                    if (events.Count > 0) {
                        ThreadEvent e = events.Dequeue();
                        try {
                            // Events with any other key are dequeued and dropped without notice.
                            switch (e.Key) {
                                case "DOWNLOAD_START":
                                    OnDownloadFile(e.evParams);
                                    break;
                            }
                        } catch (Exception ex) {
                            // Only the exception message is logged, and the loop carries on with
                            // the next event.
                            Debug.LogError(ex.Message);
                        }
                    }
                }
                Thread.Sleep(1);
            }
        }

        private void OnDownloadFile(List<object> evParams) {
            // evParams[0] is passed to GetResourceUrl, and evParams[1] is the local destination
            // path. The file name and the stopwatch belong to this download, so a download started
            // while it runs does not change its notices.
            string url = evParams[0].ToString();
            string currDownFile = evParams[1].ToString();
            // The DOWNLOAD_START notice carries the destination path and is sent before the
            // download begins.
            NotiData data = new NotiData("DOWNLOAD_START", currDownFile);
            if (m_SyncEvent != null) {
                m_SyncEvent(data);
            }
            using (WebClient client = new WebClient()) {
                System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
                client.DownloadProgressChanged += (sender, e) => ProgressChanged(currDownFile, sw, e);
                client.DownloadFileCompleted += (sender, e) => DownloadFileCompleted(currDownFile, e);
                client.DownloadFileAsync(DownloadManager.Install.GetResourceUrl(url), currDownFile);
            }
        }

        private void DownloadFileCompleted(string currDownFile, System.ComponentModel.AsyncCompletedEventArgs e) {
            // A failed download ends with "file|error" under DOWNLOAD_FAILURE.
            if (e.Error != null && m_SyncEvent != null) {
                m_SyncEvent(new NotiData("DOWNLOAD_FAILURE", currDownFile + "|" + e.Error.Message));
            }
        }

        private void ProgressChanged(string currDownFile, System.Diagnostics.Stopwatch sw, DownloadProgressChangedEventArgs e) {
            // Speed is bytes per second with no decimals; 500000 bytes after 2 s gives "250000",
            // and the notice reads "file|250000|500000|total".
            string speed = string.Format("{0}", (e.BytesReceived / sw.Elapsed.TotalSeconds).ToString("F0"));
            string received = e.BytesReceived.ToString("F0");
            string total = e.TotalBytesToReceive.ToString("F0");
            NotiData data = new NotiData("DOWNLOAD_PROGRESS", currDownFile + "|" + speed + "|" + received + "|" + total);
            if (m_SyncEvent != null) {
                m_SyncEvent(data);
            }
            // The end notice needs both 100 percent and a byte count equal to the total, so a
            // download whose total size is unknown never raises DOWNLOAD_ENDED.
            if (e.ProgressPercentage == 100 && e.BytesReceived == e.TotalBytesToReceive) {
                sw.Reset();
                data = new NotiData("DOWNLOAD_ENDED", currDownFile);
                if (m_SyncEvent != null) {
                    m_SyncEvent(data);
                }
            }
        }

        void OnDestroy() {
            if (thread != null) {
                // Clearing the field ends the worker loop after its current pass.
                thread = null;
            }
            Debug.Log("~ThreadManager was destroy!");
        }
    }
}
