/*
 * Shows the startup loading screen and moves through four stages held in loading_state: 0 checks
 * and extracts resources, 1 downloads updates, 2 runs main.lua, and 3 connects to the network and
 * loads the Login scene. Start begins the check, and OnMessage advances the stage and counters as
 * progress messages arrive. MainLuaFileFinished, the main.lua callback, starts the network
 * connection. Update turns the current stage and counters into progress_value, filling the 0–0.25,
 * 0.25–0.75, 0.75–0.8 and 0.85–1 bands in turn. OnGUI reads these shared fields each GUI pass and
 * draws the background, progress bar, status text, download speed and version.
 */
using System;
using UnityEngine;

/// <summary>
/// 游戏加载界面
/// </summary>
public class GameInstall : SLua.NotiObject
{
    /// <summary>
    /// PlayerPrefs key for the handle count saved on the previous launch, which Start reads back as
    /// the denominator for the first progress band.
    /// </summary>
    public const string LOADING_COUNT_MAX_KEY = "InstallLoadingCountMax";
    // 显示用图片
    public Texture2D textureBg;
    /// <summary> 下载条 背景 </summary>
    public Texture2D progress_back;
    /// <summary> 下载条 中间 </summary>
    public Texture2D progress_middle;
    /// <summary> 下载条 头 </summary>
    public Texture2D progress_top;

    /// <summary> 加载句柄数量(总) </summary>
    private int loading_handle_max = 100;

    // 提示语
    private string str_main_information;
    // 更新文件大小(总)
    private long update_file_max_size;
    // 更新文件大小(当前)
    private long update_file_max_curr;
    // 下载速度
    private long loading_file_speed;
    // 当前下载文件已下载大小
    private long loading_file_size_curr;
    // 百分之几的加载进度（0 ~ 1）
    private float progress_value;
    // 加载句柄数量(当前)
    private int loading_handle_curr;
    // 加载状态
    // 0:资源加载,1:资源更新,2:反射初始资源,3:网络加载
    private int loading_state;

    // 更新速度
    private float update_speed_time;
    // 开始加载场景
    private bool is_loading_scene;
    private int start_loading_scene_frame;// 开始加载场景的帧数
    // 跑点状态
    private int point_loading;
    /// <summary>
    /// Arrow strings placed around the status text; RunningPointLoading animates them.
    /// </summary>
    private string point_loading_str_l = string.Empty;
    private string point_loading_str_r = string.Empty;

	// Use this for initialization
    void Awake()
    {
        this.RemoveMessage(this);
        this.RegisterMessage(this);
        
        // On desktop the window is fixed at 1120x700 and the frame rate is capped at 30; mobile
        // keeps its defaults.
        if (!Application.isMobilePlatform)
        {
            Screen.SetResolution(1120, 700, false);
            Application.targetFrameRate = 30;
        }
    }

    void Start()
    {
        loading_state = 0;
        loading_handle_curr = 0;
        // Falls back to 100 on a first launch, when no count has been saved yet.
        loading_handle_max = PlayerPrefs.GetInt(LOADING_COUNT_MAX_KEY, 100);
        // Init facade manager
        SLua.FacadeManager.Install.Init();
        is_loading_scene = false;
        progress_value = 0;
        str_main_information = "正在进行资源版本检查";
        // Results of the check come back as messages handled in OnMessage.
        SLua.DownloadManager.Install.CheckExtractResource("Lobby", true);
        // Animates the arrows every 0.25 s, starting after 0.15 s.
        InvokeRepeating("RunningPointLoading", 0.15f, 0.25f);
    }

    /// <summary>
    /// 加载提示跑点
    /// </summary>
    void RunningPointLoading()
    {
        point_loading++;
        // Keeps the counter in 0..5, so the first call shows two arrows and the cycle wraps back
        // to one.
        point_loading = point_loading % 6;

        switch (point_loading)
        {
            case 0:
                point_loading_str_r = " >";
                point_loading_str_l = "< ";
                break;
            case 1:
                point_loading_str_r = " >>";
                point_loading_str_l = "<< ";
                break;
            case 2:
                point_loading_str_r = " >>>";
                point_loading_str_l = "<<< ";
                break;
            case 3:
                point_loading_str_r = " >>>>";
                point_loading_str_l = "<<<< ";
                break;
            case 4:
                point_loading_str_r = " >>>>>";
                point_loading_str_l = "<<<<< ";
                break;
            default:
                point_loading_str_r = " >>>>>>";
                point_loading_str_l = "<<<<<< ";
                break;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Accumulated time lets DOWNLOAD_PROGRESS refresh the shown speed at most about every half
        // second.
        update_speed_time += Time.deltaTime;

        if (loading_state == 0)
        {
            //检查资源
            if (loading_handle_curr <= loading_handle_max)
            {
                // Maps the checked count into 0–0.25; for example, 30 of 120 gives 0.0625. Once
                // the count passes the saved maximum, the bar stays where it is.
                progress_value = (loading_handle_curr / (float)loading_handle_max) * 0.25f;
            }
        }
        else if (loading_state == 1)
        {
            //更新资源
            if (update_file_max_size > 0)
            {
                // Maps downloaded bytes into 0.25–0.75; for example, 512 of 2048 gives 0.25 +
                // 0.125 = 0.375.
                progress_value = 0.25f + ((update_file_max_curr / (float)update_file_max_size) * 0.5f);
            }
            else
            {
                progress_value = 0.25f + ((update_file_max_curr / 1f) * 0.5f);
            }
        }
        else if (loading_state == 2)
        {
            //反射资源

        }
        else if (loading_state == 3)
        {
            //网络加载
            if (is_loading_scene)
            {
                // Counts frames since the scene load began, not real load progress; capped at 100,
                // which fills the bar. Example: 40 frames gives 0.85 + 0.4 * 0.15 = 0.91.
                var percent = Mathf.Min(100, Time.frameCount - start_loading_scene_frame);
                progress_value = 0.85f + ((percent / 100f) * 0.15f);
                str_main_information = string.Format("正在进入游戏{0}%", percent);
            }
            else
            {
                // Reached on the first frame of stage 3, which then switches into the
                // scene-loading branch above.
                progress_value = 0.85f;
                str_main_information = "获取服务器列表完成";
                // Saves the current handle count so the next launch's Start uses it as the
                // maximum.
                PlayerPrefs.SetInt(LOADING_COUNT_MAX_KEY, loading_handle_curr);
                if (!is_loading_scene)
                {
                    is_loading_scene = true;
                    // Set one frame back; for example, starting at frame 500 stores 499, so frame
                    // 501 shows 2%.
                    start_loading_scene_frame = Time.frameCount - 1;
                    SLua.ResourceManager.Install.LoadScene("Login");
                }
            }
        }
    }

    public override void OnMessage(SLua.Message message)
    {
        base.OnMessage(message);
        // These network messages are dropped before the switch.
        if (message.Name == "NETWORK_FIND_ROOM" || message.Name == "NETWORK_JOIN_ROOM" || message.Name == "NETWORK_RESPONSE_DATA")
        {
            return;
        }
        switch (message.Name)
        {
            case "EXTRACT_RESOURCE_START":
                loading_state = 0;
                str_main_information = "正在进行资源版本检查";
                break;
            case "EXTRACT_RESOURCE":
                // Each extracted resource raises the count that Update maps into the first band.
                loading_handle_curr++;
                str_main_information = string.Format("检查资源文件总数({0})", loading_handle_curr);
                break;
            case "EXTRACT_RESOURCE_ENDED":
                str_main_information = "资源版本检查完成";
                break;
            case "UPDATE_RESOURCE_START":
                loading_state = 1;
                loading_handle_curr = 0;
                str_main_information = "开始进行资源更新";
                break;
            case "UPDATE_RESOURCE_COUNT":
                {
                    // Body is '|'-separated text whose second field is the total update size in
                    // bytes; long.Parse throws if that field is missing or not a number.
                    string[] param = message.Body.ToString().Split('|');
                    update_file_max_size = long.Parse(param[1]);
                    break;
                }
            //更新资源失败，开始重试
            case "UPDATE_RESOURCE_FAILURE":
                str_main_information = "资源更新失败,重新加载中";
                break;
            case "UPDATE_RESOURCE_ENDED":
                {
                    string curr_str = string.Format("{0}K", (update_file_max_curr / 1024f).ToString("F0"));
                    string total_str = string.Format("{0}K", (update_file_max_size / 1024f).ToString("F0"));
                    str_main_information = string.Format("更新完成({0} / {1})", curr_str, total_str);

                    loading_file_speed = 0;
                    // Clearing the speed hides the speed label in OnGUI, and the bar holds at 0.75
                    // until MainLuaFileFinished is called.
                    loading_state = 2;
                    progress_value = 0.75f;
                    str_main_information = string.Format("正在加载初始资源");
                    SLua.FacadeManager.Install.DoMainLuaFile("main.lua", MainLuaFileFinished);
                    break;
                }
            case "DOWNLOAD_START":
                break;
            case "DOWNLOAD_PROGRESS":
                {
                    string[] param = message.Body.ToString().Split('|');
                    if (update_speed_time > 0.5f)
                    {
                        update_speed_time = 0;
                        // The second field is the download speed in bytes per second, which OnGUI
                        // shows in KB/s.
                        loading_file_speed = long.Parse(param[1]);
                    }
                    // The third field is the current file's cumulative byte count, so only the
                    // change since the last report is added to the running total; for example,
                    // going from 300 to 800 adds 500.
                    long curr_size = long.Parse(param[2]);
                    update_file_max_curr += (curr_size - loading_file_size_curr);
                    loading_file_size_curr = curr_size;

                    string curr_str = string.Format("{0}K", (update_file_max_curr / 1024f).ToString("F0"));
                    string total_str = string.Format("{0}K", (update_file_max_size / 1024f).ToString("F0"));
                    str_main_information = string.Format("正在更新({0} / {1})", curr_str, total_str);
                    break;
                }
            case "DOWNLOAD_ENDED":
                // Resetting here makes the next file's first report count in full.
                loading_file_size_curr = 0;
                break;
            case "RESOURCE_BUNDLE_LOAD":
                loading_handle_curr++;
                str_main_information = string.Format("正在加载初始资源");
                Debug.Log("downloading>>" + str_main_information);
                break;
            case "NETWORK_CONNECT_START":
                Debug.Log(Time.time + "-<<<NETWORK_CONNECT_START>>>");
                break;
            case "NETWORK_CONNECT_ENDED":
                Debug.Log(Time.time + "-<<<NETWORK_CONNECT_ENDED>>>");
                // The next Update enters stage 3, which sets 0.85 and starts loading the Login
                // scene.
                loading_state = 3;
                break;
        }
    }

    /// <summary>
    /// Completion callback for main.lua: moves the bar to 0.8 and starts the server connection,
    /// whose NETWORK_CONNECT_ENDED message then moves to stage 3.
    /// </summary>
    void MainLuaFileFinished()
    {
        progress_value = 0.8f;
        str_main_information = "正在获取服务器列表";
        SLua.NetworkManager.Install.TryConnect();
    }

    void OnGUI()
    {
        // Fits the background to the screen height at 16:9 and centres it by drawing at -x; for
        // example, a 1000x700 screen gives width 1245 and x 122, cropping about 122 px from each
        // side.
        int width = (int)(Screen.height * (16f / 9f) + 1);
        int x = (width - Screen.width) / 2;

        GUI.DrawTexture(new Rect(-x, 0, width, Screen.height), textureBg);

        GUI.skin.label.fontSize = 12;
        // Skin settings persist between GUI passes, so centring is set again here after the left
        // alignment at the end of the previous pass.
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;

        // The fill width scales with progress_value, from empty at 0 to full width at 1.
        float width2 = Screen.width * progress_value;

        GUI.color = Color.white;

        GUI.DrawTexture(new Rect(0, Screen.height - 20, Screen.width, 20), progress_back);
        GUI.DrawTexture(new Rect(0, Screen.height - 20, width2, 20), progress_middle);
        // The top layer starts 15 px off-screen on the left and is 15 px wider, so it still
        // reaches the right edge.
        GUI.DrawTexture(new Rect(-15, Screen.height - 20, Screen.width + 15, 20), progress_top);

        // The speed row sits just above the bar and appears only while a speed is known.
        if (loading_file_speed > 0)
        {
            GUI.color = Color.white;
            string speed_info = string.Format("下载速度:{0}KB/s", (loading_file_speed / 1024f).ToString("F0"));
            GUI.Label(new Rect(0, Screen.height - 40, Screen.width, 20), speed_info);
        }

        GUI.color = Color.white;
        GUI.skin.label.fontSize = 16;
        GUI.Label(new Rect(0, Screen.height - 20, Screen.width, 20), point_loading_str_l + str_main_information + point_loading_str_r);

        GUI.color = Color.white;
        // The version code is drawn left-aligned on the same row as the speed label.
        GUI.skin.label.alignment = TextAnchor.MiddleLeft;
        GUI.skin.label.fontSize = 16;
        GUI.Label(new Rect(10, Screen.height - 40, Screen.width - 10, 20), SLua.AppConst.CurrVestionCode);
    }
}
