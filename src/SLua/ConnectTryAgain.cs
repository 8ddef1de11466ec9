/*
 * Shows a reconnect box while the network is down. CreateBox instantiates it, loading the prefab
 * first if needed, and the box retries the connection about every three seconds. A
 * NETWORK_CONNECT_ENDED message removes it. The static IsTryagain flag is held from a successful
 * CreateBox until that message, so further CreateBox calls do nothing in between.
 */
using UnityEngine;
using Sfs2X.Util;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;

namespace SLua
{
public class ConnectTryAgain : NotiObject
{
	private global::UILabel labelInfo;
	private float displayTime;
	private float currTime;

	static bool IsTryagain = false;

	private static GameObject prefabBox;
	
	static private void LoadPrefabBox ()
	{
		ResourceManager.DelegateGameObject resPrefab = (GameObject prefab) => {
			if (prefab != null) {
				prefabBox = prefab;
				CreateBox ();
			}
		};
		ResourceManager.Install.LoadPrefab (AppConst.BaseResBundleName, "UI Connection Box", resPrefab);
	}
	
	/// <summary>
	/// With no prefab yet, the flag is cleared and the load callback calls CreateBox again once the
	/// prefab arrives; a null prefab from the loader leaves no box.
	/// </summary>
	static public void CreateBox ()
	{
		if (IsTryagain) {
			return;
		}
		IsTryagain = true;
		if (prefabBox != null) {
			GameObject box = global::UIViewportManager.Install.CreateChildViewport (prefabBox);
			box.AddComponent<ConnectTryAgain> ();
		} else {
			IsTryagain = false;
			LoadPrefabBox ();
		}
	}
		
	// Use this for initialization
	void Start ()
	{
		labelInfo = Util.Child (gameObject, "Label Info").GetComponent<global::UILabel>();
		
		RemoveMessage (this);
		RegisterMessage (this);
	}
	
	void Update ()
	{
		displayTime += Time.deltaTime;
		// Shows whole seconds since the box appeared, e.g. 4.6 s formats as 5.
		labelInfo.text = string.Format ("服务器连接已断开!\n正在重新连接({0:F0})...", displayTime);

		currTime += Time.deltaTime;
		// currTime restarts after each attempt, so retries come about every three seconds of frame
		// time.
		if (currTime > 3) {
			currTime = 0;
			NetworkManager.Install.TryConnectAgain ();
		}
	}

	void OnDestroy ()
	{
		RemoveMessage (this);
	}

	override public void OnMessage (Message message)
	{
		base.OnMessage (message);
		switch (message.Name) {
		case "NETWORK_CONNECT_LOST":
				Debug.Log (Time.time + "-<<<NETWORK_CONNECT_ENDED>>>");
			break;
		case "NETWORK_CONNECT_START":	
				Debug.Log (Time.time + "-<<<NETWORK_CONNECT_START>>>");
			break;
		case "NETWORK_CONNECT_ENDED":
				Debug.Log (Time.time + "-<<<NETWORK_CONNECT_ENDED>>>--重新连接完成!!!");
				global::UIViewportManager.Install.DestroyChildViewport (gameObject);
				
				IsTryagain = false;
			break;
		}
	}

	override protected void OnResponse (string cmd, SFSObject data)
	{
	}

	override protected void OnFindRoom (SFSRoom[] rooms)
	{

	}

	override protected void OnJoinRoom (SFSRoom room)
	{

	}
}
}
