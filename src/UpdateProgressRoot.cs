/*
 * Drives the resource update and loading screen. Start reads the resource group and next scene
 * saved for the current player and starts resource extraction. The download pipeline reports back
 * through OnMessage, which updates byte totals and the status text, and Update redraws the bar,
 * speed and status label from that state each frame. The next scene loads only after both the
 * three-second minimum display and the resource update have finished, unless UpdateProgress has
 * been called.
 */
using UnityEngine;
using System.Text;
using SLua;

public class UpdateProgressRoot : NotiObject
{
	private UIProgressBar progressBarInfo;
	private UILabel labelSpeedInfo;
	private UILabel labelLoadingInfo;
	
	private string updateGroup = "group";
	private string nextSceneName = "null";
	private string str_main_information;
	private long update_file_max_size = 0;
	private long update_file_max_curr = 0;
	private long loading_file_speed = 0;
	private long loading_file_size_curr = 0;
	private int loading_handle_max = 100;
	private float progress_value = 0.0f;
	private int loading_handle_curr = 0;
	private float update_speed_time = 0;
	private bool is_loading_scene = false;
	private int start_loading_scene_frame = 0;
	
	private int point_loading = 0;
	private string point_loading_str_l = string.Empty;
	private string point_loading_str_r = string.Empty;
	private bool all_update_finished = false;
	private bool all_text_show_finished = false;
	private bool is_have_handle_update = false;
	private float show_info_time = default(float);

	void Start ()
	{
		RemoveMessage (this);
		RegisterMessage (this);
		
		// The preference keys carry the player's ID, so each player has their own pending group
		// and scene; a missing key yields an empty string.
		long _selfID = NetworkManager.Install.GetSelfData ().GetLong ("ID");
		updateGroup = PlayerPrefs.GetString ("NextLoadingGroup" + _selfID.ToString ());
		nextSceneName = PlayerPrefs.GetString ("NextLoadingScene" + _selfID.ToString ());

		GameObject box = SLua.Util.Child (gameObject, "Anchor Buttom Left");
		GameObject progressBarRoot = SLua.Util.Child (box, "Progress Bar");
		progressBarInfo = progressBarRoot.GetComponent<UISlider> ();
		
		float percentValue = 1;
		if (!UIViewportManager.Install.IsWidthScreen ()) {
			percentValue = 1.1f;
		}
		UISprite back = SLua.Util.Child (progressBarRoot, "Background").GetComponent<UISprite> ();
		// The bar is as wide as a 720-high screen of the same aspect ratio, widened by 10% when
		// the screen isn't wide. For example, 1024x768 gives about 960, or about 1056 when
		// widened.
		back.width = (int)(Mathf.Ceil (720 * ((float)Screen.width / (float)Screen.height) * percentValue));
		UISprite fore = SLua.Util.Child (progressBarRoot, "Foreground").GetComponent<UISprite> ();
		fore.width = (int)(Mathf.Ceil (720 * ((float)Screen.width / (float)Screen.height) * percentValue));
		
		progressBarInfo.value = 0;
		
		box = SLua.Util.Child (gameObject, "Anchor Center");

		labelSpeedInfo = SLua.Util.Child (box, "Label Speed Info").GetComponent<UILabel> ();
		labelSpeedInfo.text = string.Empty;
		
		labelLoadingInfo = SLua.Util.Child (box, "Label Loading Info").GetComponent<UILabel> ();
		labelLoadingInfo.text = ("正在检查版本更新,请稍候...");
		
		DownloadManager.Install.CheckExtractResource (updateGroup, false);

		// OnShowTextFinished supplies the three-second half of the scene-load condition; the arrow
		// animation ticks every quarter second.
		Invoke ("OnShowTextFinished", 3);
		InvokeRepeating ("RunningPointLoading", 0.15f, 0.25f);
	}
	void RunningPointLoading ()
	{
		// The counter cycles from 0 to 5 and the arrows are counter+1 characters long, so they
		// grow from one to six and then restart.
		point_loading++;
		point_loading %= 6;
		switch (point_loading) {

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
	void Update ()
	{
		show_info_time += Time.deltaTime;
		if (!is_have_handle_update) {
			// Until the sizes are known, the bar fills over three seconds. After that it is capped
			// by the downloaded fraction, e.g. at 1.5 s with 200 of 1000 bytes it shows min(0.5,
			// 0.2) = 0.2.
			if (all_update_finished || update_file_max_size == 0 || update_file_max_curr == 0) {
				progressBarInfo.value = show_info_time / 3;
			} else {
				progressBarInfo.value = Mathf.Min (show_info_time / 3, (update_file_max_curr / (float)update_file_max_size));
			}
		}


		update_speed_time += Time.deltaTime;
		if (loading_file_speed > 0) {
			// DOWNLOAD_PROGRESS also zeroes this timer after half a second, which is when it takes
			// a new speed sample.
			if (update_speed_time > 1) {
				update_speed_time = 0;
			}
			
			string str = string.Format ("下载速度:{0}/s", SLua.Util.ConvertBytes (loading_file_speed));
			labelSpeedInfo.text = (str);
		}

		if (is_have_handle_update) {
			labelSpeedInfo.text = string.Empty;
		}
		labelLoadingInfo.text = str_main_information + point_loading_str_r;

	}
	void OnShowTextFinished ()
	{
		all_text_show_finished = true;
		RealToNextScene ();
	}
	void OnUpdateFinished ()
	{
		all_update_finished = true;
		RemoveMessage (this);
		RealToNextScene ();
	}

	void RealToNextScene ()
	{
	
		// Reached from both the timer and the end of the update, so whichever of the two finishes
		// last loads the scene. An empty or "null" scene name keeps the screen up.
		if (!is_have_handle_update && all_text_show_finished && all_update_finished && !string.IsNullOrEmpty (nextSceneName) && nextSceneName != "null") {
			HandleToNextScene ();
		}
	}

	public void UpdateProgress (double _value)
	{
		// Setting this flag stops the automatic scene load and Update's own bar filling; the given
		// values are only shown after the resource update has finished.
		is_have_handle_update = true;
		if (all_update_finished) {
			progressBarInfo.value = (float)_value;
		}
	}

	public void HandleToNextScene ()
	{
		if (!string.IsNullOrEmpty (nextSceneName) && nextSceneName != "null") {
			ResourceManager.Install.LoadScene (nextSceneName);
		}
	}

	public override void OnMessage (Message message)
	{
		base.OnMessage (message);

		string messageName = message.Name;
		// These network messages are dropped before Body is read; every other message is expected
		// to carry a non-null body.
		if (messageName == "NETWORK_FIND_ROOM" ||
			messageName == "NETWORK_JOIN_ROOM" || messageName == "NETWORK_RESPONSE_DATA") {
			return;
		}

		object messageData = message.Body;
		string messageStr = messageData.ToString ();
		switch (messageName) {
		default:
			break;
		case "EXTRACT_RESOURCE_START":
				str_main_information = ("正在检查版本更新,请稍候");
			break;
		case "EXTRACT_RESOURCE":
				loading_handle_curr++;
				str_main_information = string.Format ("检查资源文件总数({0})", loading_handle_curr);
			break;
		case "EXTRACT_RESOURCE_ENDED":
			break;
		case "UPDATE_RESOURCE_START":
				loading_handle_curr = 0;
				str_main_information = ("正在检查版本更新");
			break;
		case "UPDATE_RESOURCE_COUNT":

				// The body is '|'-separated, and its second field is the total byte count to
				// download.
				string[] _data = messageStr.Split ('|');
				update_file_max_size = long.Parse (_data [1]);
			break;
		case "UPDATE_RESOURCE_FAILURE":
				str_main_information = ("资源更新失败,重新加载中");
			break;
		case "UPDATE_RESOURCE_ENDED":
				
				string _curr_UpdateSize = SLua.Util.ConvertBytes (update_file_max_curr);
				string _max_UpdateSize = SLua.Util.ConvertBytes (update_file_max_size);
				str_main_information = string.Format ("游戏资源包更新完成({0}/{1})", _curr_UpdateSize, _max_UpdateSize);
				
				loading_file_speed = 0;
				progress_value = 0.75f;
				
				str_main_information = string.Format ("正在加载游戏资源(不消耗流量)");

				// This also unregisters from messages, so later download reports no longer reach
				// this screen.
				OnUpdateFinished ();
			break;
		case "DOWNLOAD_START":
			break;
		case "DOWNLOAD_PROGRESS":

				string[] _dataProgress = messageStr.Split ('|');

				if (update_speed_time > 0.5f) {
						update_speed_time = 0;
						loading_file_speed = long.Parse (_dataProgress [1]);
				}
				
				// The third field is the current file's downloaded bytes so far, so only the
				// growth is added to the overall total, e.g. reports of 300 then 700 add 300 then
				// 400. DOWNLOAD_ENDED resets the per-file count for the next file.
				long _file_size_curr = long.Parse (_dataProgress [2]);
				update_file_max_curr += (_file_size_curr - loading_file_size_curr);
				loading_file_size_curr = _file_size_curr;
				
				
				string _str_progress_value = SLua.Util.ConvertBytes (update_file_max_curr);
				string _max_progress_value = SLua.Util.ConvertBytes (update_file_max_size);
				
				str_main_information = string.Format ("正在更新游戏资源包({0}/{1})", _str_progress_value, _max_progress_value);
		
			break;
		case "DOWNLOAD_ENDED":
				loading_file_size_curr = 0;
			break;

		case "RESOURCE_BUNDLE_LOAD":
				loading_handle_curr++;
				Debug.Log ("downloading>>" + str_main_information);
			break;

		case "NETWORK_CONNECT_START":
				Debug.Log (Time.time + "-<<<NETWORK_CONNECT_START>>>");
			break;

		case "NETWORK_CONNECT_ENDED":

				Debug.Log (Time.time + "-<<<NETWORK_CONNECT_ENDED>>>");
			break;
		}
	}
}
