using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace SLua {
    /// <summary>
    /// Brings the resources into Util.DataPath: on a first run it extracts StreamingAssets, then
    /// it downloads from the resource server (AppConst.ResourceUrlPrefix) every file whose MD5
    /// differs from the local one. Both places hold files.txt, one "path|md5|size" line per file.
    /// Progress goes out as messages; a failed update is tried again.
    /// </summary>
    public class DownloadManager : NotiObject {
        /// <summary>Seconds a download may go without news before it counts as failed.</summary>
        private const double DownloadTimeout = 5;
        private const float RetryDelay = 1f;

        public static DownloadManager Install {
            get { return FacadeManager.Install.Download; }
        }

        /// <summary>The resource group of the update in progress, as the caller named it.</summary>
        public string CurrGroup { get; private set; }

        /// <summary>
        /// first: the start of the client, which extracts StreamingAssets when the data path has
        /// no files.txt yet; later calls only update.
        /// </summary>
        public void CheckExtractResource(string group, bool first) {
            CurrGroup = group;
            StartCoroutine(OnCheckResource(first && !File.Exists(Util.DataPath + "files.txt")));
        }

        public Uri GetResourceUrl(string path) {
            return new Uri(AppConst.ResourceUrlPrefix.TrimEnd('/') + "/" + path);
        }

        private void Send(string name, object body) {
            FacadeManager.Install.SendMessageCommand(name, body);
        }

        private IEnumerator OnCheckResource(bool extract) {
            if (extract) {
                yield return StartCoroutine(OnExtractResource());
            }
            yield return StartCoroutine(OnUpdateResource());
        }

        private IEnumerator OnExtractResource() {
            string resPath = Application.streamingAssetsPath + "/";
            string dataPath = Util.DataPath;
            Send(NotiConst.EXTRACT_RESOURCE_START, resPath);
            string[] lines = File.ReadAllLines(resPath + "files.txt");
            foreach (string line in lines) {
                string file = line.Split('|')[0];
                if (file.Length == 0) {
                    continue;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(dataPath + file));
                File.Copy(resPath + file, dataPath + file, true);
                Send(NotiConst.EXTRACT_RESOURCE, file);
                yield return null;
            }
            // Written last, so an extraction cut short is done again on the next start.
            File.WriteAllLines(dataPath + "files.txt", lines);
            Send(NotiConst.EXTRACT_RESOURCE_ENDED, dataPath);
        }

        private IEnumerator OnUpdateResource() {
            if (AppConst.ResourceUrlPrefix.Length == 0) {
                Send(NotiConst.UPDATE_RESOURCE_ENDED, CurrGroup);
                yield break;
            }
            Send(NotiConst.UPDATE_RESOURCE_START, CurrGroup);
            WWW www = new WWW(GetResourceUrl("files.txt").AbsoluteUri);
            yield return www;
            if (!string.IsNullOrEmpty(www.error)) {
                StartCoroutine(OnUpdateFailed("files.txt"));
                yield break;
            }
            string[] lines = www.text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            List<string[]> updates = new List<string[]>();
            long bytes = 0;
            foreach (string line in lines) {
                string[] fields = line.Split('|');
                string localFile = Util.DataPath + fields[0];
                if (!IsFresh(localFile, fields[1])) {
                    updates.Add(fields);
                    bytes += long.Parse(fields[2]);
                }
            }
            Send(NotiConst.UPDATE_RESOURCE_COUNT, updates.Count + "|" + bytes);
            foreach (string[] fields in updates) {
                // Downloaded beside the file and moved over it when whole, so a failed download
                // leaves the old file.
                string localFile = Util.DataPath + fields[0];
                string tempFile = localFile + ".download";
                Directory.CreateDirectory(Path.GetDirectoryName(localFile));
                ThreadEvent ev = new ThreadEvent();
                ev.Key = NotiConst.DOWNLOAD_START;
                ev.evParams.Add(fields[0]);
                ev.evParams.Add(tempFile);
                // The callback runs on download threads: it only notes the time, the end and a failure.
                bool ended = false, failed = false;
                DateTime news = DateTime.UtcNow;
                ThreadManager.Install.AddEvent(ev, (NotiData data) => {
                    news = DateTime.UtcNow;
                    ended |= data.evName == NotiConst.DOWNLOAD_ENDED;
                    failed |= data.evName == NotiConst.DOWNLOAD_FAILURE;
                });
                // DOWNLOAD_ENDED may come before the file is flushed, so the MD5 decides; a size
                // the server does not tell never ends, and then the MD5 after the timeout does.
                while (!failed && !(ended && IsFresh(tempFile, fields[1])) && (DateTime.UtcNow - news).TotalSeconds < DownloadTimeout) {
                    yield return null;
                }
                if (!IsFresh(tempFile, fields[1])) {
                    StartCoroutine(OnUpdateFailed(fields[0]));
                    yield break;
                }
                File.Copy(tempFile, localFile, true);
                File.Delete(tempFile);
            }
            File.WriteAllLines(Util.DataPath + "files.txt", lines);
            Send(NotiConst.UPDATE_RESOURCE_ENDED, CurrGroup);
        }

        private static bool IsFresh(string file, string md5) {
            return File.Exists(file) && Util.md5file(file) == md5;
        }

        private IEnumerator OnUpdateFailed(string file) {
            Send(NotiConst.UPDATE_RESOURCE_FAILURE, file);
            yield return new WaitForSeconds(RetryDelay);
            StartCoroutine(OnUpdateResource());
        }
    }
}
