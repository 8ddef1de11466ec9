/*
 * Downloads two per-round files for a named room: a zip and a text file. The base URL comes from
 * client config, and each file is written under a local folder chosen by platform. Each public
 * method only starts a coroutine on this component. Each coroutine builds the file name from the
 * round number, escapes the URL and waits on a WWW request. On success it creates the room folder
 * if needed, deletes any existing file of that name and writes the downloaded bytes. The zip
 * download also shows a loading box and reports the result in a message box, with the path text
 * from DownloadOutPath; the text download only logs.
 */
using System.Collections;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using SLua;

public class FiveStarsDownload : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }
    /// <summary>
    /// 下载zip文件
    /// </summary>
    /// <param name="_room"></param>
    /// <param name="_running"></param>
    public void DownloadZipPath(string _room, int _running)
    {
        // The coroutine runs on this MonoBehaviour, so it stops if the object is destroyed or
        // deactivated before the download completes.
        StartCoroutine(DownloadZip(_room, _running));
    }

    /// <summary>
    /// 下载密码文件
    /// </summary>
    /// <param name="_room"></param>
    /// <param name="_running"></param>
    public void DownloadPasswordFile(string _room, int _running)
    {
        // 开启下载密码文件
        StartCoroutine(DownloadPassword(_room, _running));
    }

    /// <summary>
    /// 下载zip路单文件
    /// </summary>
    /// <param name="_room"></param>
    /// <param name="_running"></param>
    /// <returns></returns>
    IEnumerator DownloadZip(string _room, int _running)
    {
        // The round number is padded to five digits, e.g. _running 12 gives 第00012轮牌路.zip; the
        // same name is used both in the URL and for the local file.
        string zip_file_name = string.Format("第{0:D5}轮牌路.zip", _running);
        string url = FacadeManager.Install.GetClientConfig().GetSetting("FiveStars", "下载路单") + _room + "/";
        // Escaping happens after the file name is appended, so the Chinese characters and the room
        // name are percent-encoded in the request.
        url = System.Uri.EscapeUriString(url + zip_file_name);
        Debug.Log("获取下载路径:" + url);

        // On iPhone the URL is also handed to the system, and the in-app download below still runs
        // afterwards.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            Application.OpenURL(url);

        UIViewportManager.Install.AddLoadingBox();
        WWW www = new WWW(url);
        yield return www;
        if (www.isDone)
        {
            if (www.error == null)
            {
                Debug.Log("下载成功:" + url);

                string local_dir = DownloadOutPathOnly(_room);
                Debug.Log("创建文件夹:" + local_dir);

                // 判断并创建文件夹
                if (!System.IO.Directory.Exists(local_dir))
                {
                    System.IO.Directory.CreateDirectory(local_dir);
                }

                // Waits for the end of the frame after the folder step, before the file is
                // written.
                yield return new WaitForEndOfFrame();
                // 创建文件 判断文件是否已经存在
                if (System.IO.File.Exists(local_dir + zip_file_name))
                {
                    // An earlier file for the same room and round is deleted first, so a repeat
                    // download replaces it.
                    System.IO.File.Delete(local_dir + zip_file_name);
                }
                System.IO.File.WriteAllBytes(local_dir + zip_file_name, www.bytes);
                www.Dispose();
                Debug.Log("创建文件完成:" + local_dir + zip_file_name);

                // The message shows the path text from DownloadOutPath, which uses labels such as
                // 内置存储 or 桌面 for the folder instead of the directory that was just written to.
                string message = DownloadOutPath( _room, _running);
                UIViewportManager.Install.MessageBox1(_room + " 第" + _running + "轮\n存储路径:" + message + "\n本轮路单下载成功!", null);
            }
            else
            {
                UIViewportManager.Install.MessageBox1("路单文件:" + zip_file_name + "下载失败!", null);
                Debug.Log(www.error);
            }
            // Closes the loading box opened before the request, after both the success and the
            // error branch.
            UIViewportManager.Install.FinishedLoadingBox();
        }
    }

    /// <summary>
    /// 下载密码txt档
    /// </summary>
    /// <param name="_room"></param>
    /// <param name="_running"></param>
    /// <returns></returns>
    IEnumerator DownloadPassword(string _room, int _running)
    {
        // Uses the same five-digit round naming as the zip, but with a .txt name.
        string txt_file_name = string.Format("第{0:D5}轮密码.txt", _running);
        string url = FacadeManager.Install.GetClientConfig().GetSetting("FiveStars", "下载路单") + _room + "/";
        url = System.Uri.EscapeUriString(url + txt_file_name);
        Debug.Log("获取下载路径:" + url);
        WWW www = new WWW(url);
        yield return www;
        if (www.isDone)
        {
            if (www.error == null)
            {
                Debug.Log("下载成功:" + url);

                string local_dir = DownloadOutPathOnly(_room);
                Debug.Log("创建文件夹:" + local_dir);

                // 判断并创建文件夹
                if (!System.IO.Directory.Exists(local_dir))
                {
                    System.IO.Directory.CreateDirectory(local_dir);
                }

                yield return new WaitForEndOfFrame();
                // 创建文件 判断文件是否已经存在
                if (System.IO.File.Exists(local_dir + txt_file_name))
                {
                    System.IO.File.Delete(local_dir + txt_file_name);
                }
                System.IO.File.WriteAllBytes(local_dir + txt_file_name, www.bytes);
                www.Dispose();
                Debug.Log("创建文件完成:" + local_dir + txt_file_name);
            }
            else
            {
                // A failure here is only logged, with the file name appended; no message box is
                // shown.
                Debug.Log(www.error + txt_file_name);
            }
        }
    }

    /// <summary>
    /// 取下载zip的文件的路径
    /// </summary>
    /// <param name="_room_name"></param>
    /// <param name="_running"></param>
    /// <returns></returns>
    public string DownloadOutPath(string _room_name, int _running)
    {
        // This default base is kept only when none of the platform branches below match.
        string disk = "c:/" + AppConst.AppName;
        string room_dir = "/五星牌路/" + _room_name + "/";

        if (Application.platform == RuntimePlatform.Android)
        {
            disk = "内置存储";
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            disk = Application.persistentDataPath;
        }
        else if (Application.isEditor || Application.platform == RuntimePlatform.WindowsPlayer)
        {
            disk = "桌面";
        }
        else if (Application.platform == RuntimePlatform.OSXEditor)
        {
            // Cuts the data path after its last slash, keeping the slash, e.g. /a/Proj/Assets
            // gives /a/Proj/.
            int last_index = Application.dataPath.LastIndexOf('/');
            disk = Application.dataPath.Substring(0, last_index + 1);
        }

        string out_path = disk + room_dir + string.Format("第{0:D5}轮牌路.zip", _running);

        // Backslashes are turned into forward slashes so the displayed path uses one separator
        // style.
        out_path = out_path.Replace("\\", "/");


        return out_path;
    }

    //  取存储的文件夹路径
    string DownloadOutPathOnly(string _room_name)
    {
        // 平台不同 把文件存储到不同的地方
        string disk = "c:/" + AppConst.AppName;
        string room_dir = "/五星牌路/" + _room_name + "/";

        if (Application.platform == RuntimePlatform.Android)
        {
            // On Android the files go to the root of the emulated shared storage.
            disk = "/storage/emulated/0/";
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            disk = Application.persistentDataPath;
        }
        else if (Application.isEditor || Application.platform == RuntimePlatform.WindowsPlayer)
        {
            // 显示桌面
            disk = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
        }
        else if (Application.platform == RuntimePlatform.OSXEditor)
        {
            int last_index = Application.dataPath.LastIndexOf('/');
            disk = Application.dataPath.Substring(0, last_index + 1);
        }

        // The result always ends with a slash, so callers append the file name directly.
        string out_path = disk + room_dir;

        out_path = out_path.Replace("\\", "/");


        return out_path;
    }
}
