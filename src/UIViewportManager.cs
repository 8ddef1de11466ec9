using UnityEngine;
using System.Collections.Generic;
using SLua;

/// <summary>
/// Shows the UI's child viewports: boxes made from prefabs under viewportRoot and destroyed again,
/// the message boxes and the loading box from the base bundle.
/// </summary>
public class UIViewportManager : MonoBehaviour
{
	private static UIViewportManager m_Singleton = null;

	public static UIViewportManager Install
	{
		get
		{
			// Created on first access, since no scene places it.
			if (m_Singleton == null)
			{
				GameObject go = new GameObject("UI Viewport Manager");
				m_Singleton = go.AddComponent<UIViewportManager>();
			}
			return m_Singleton;
		}
	}

	public GameObject viewportRoot;
	public UIViewportItem viewportMain;
	public UIViewportItem viewportTop;
	public bool m_UserHeightScale;
	public Transform mainAnchorCenter;
	public List<UIViewportItem> viewportChilds = new List<UIViewportItem>();

	private Vector3 m_ChildBasePoint = Vector3.zero;
	private bool m_IsLoading;
	private UILoadingBox m_LoadingBox;
	private Dictionary<string, GameObject> m_Prefabs = new Dictionary<string, GameObject>();

	void Awake()
	{
		if (viewportRoot == null)
		{
			viewportRoot = gameObject;
		}
	}

	public GameObject ViewMainObject()
	{
		return viewportMain != null ? viewportMain.gameObject : null;
	}

	public GameObject ViewTopObject()
	{
		return viewportTop != null ? viewportTop.gameObject : null;
	}

	/// <summary>
	/// 16:9 or wider.
	/// </summary>
	public bool IsWidthScreen()
	{
		return Screen.width * 9 >= Screen.height * 16;
	}

	/// <summary>
	/// One loading box at a time. It comes from the bundle a frame or more later, and not at all if
	/// FinishedLoadingBox ran before.
	/// </summary>
	public void AddLoadingBox()
	{
		if (m_IsLoading)
		{
			return;
		}
		m_IsLoading = true;
		BasePrefab("UI Loading Box", (prefab) => {
			if (m_IsLoading && m_LoadingBox == null)
			{
				m_LoadingBox = CreateChildViewport(prefab).GetComponent<UILoadingBox>();
			}
		});
	}

	public void SetLoadingValue(int _value)
	{
		if (m_LoadingBox != null)
		{
			m_LoadingBox.UpdatePress(_value);
		}
	}

	public bool IsLoading()
	{
		return m_IsLoading;
	}

	public void FinishedLoadingBox()
	{
		m_IsLoading = false;
		if (m_LoadingBox != null)
		{
			DestroyChildViewport(m_LoadingBox.gameObject);
		}
	}

	public void SetChildBasePoint(Vector3 _point)
	{
		m_ChildBasePoint = _point;
	}

	public Vector3 GetChildBasePoint()
	{
		return m_ChildBasePoint;
	}

	public void MessageBox1(string _info, LuaFunction _ok)
	{
		BasePrefab("UI Message Box 1", (prefab) => {
			CreateChildViewport(prefab).GetComponent<UIMessageBox1>().SetInfo(_info, _ok);
		});
	}

	public void MessageBox2(string _info, LuaFunction _ok, LuaFunction _cancel)
	{
		BasePrefab("UI Message Box 2", (prefab) => {
			CreateChildViewport(prefab).GetComponent<UIMessageBox2>().SetInfo(_info, _ok, _cancel);
		});
	}

	/// <summary>
	/// A copy of the prefab under viewportRoot at the child base point.
	/// </summary>
	public GameObject CreateChildViewport(GameObject _prefab)
	{
		GameObject go = NGUITools.AddChild(viewportRoot, _prefab);
		go.transform.localPosition = m_ChildBasePoint;
		UIViewportItem item = go.GetComponent<UIViewportItem>();
		if (item != null)
		{
			viewportChilds.Add(item);
		}
		return go;
	}

	/// <summary>
	/// Loads the prefab from the bundle, then the script gets the new viewport.
	/// </summary>
	public void CreateChildViewport(string _bundle, string _name, LuaFunction _ok)
	{
		ResourceManager.Install.LoadPrefab(_bundle, _name, (prefab) => {
			GameObject go = CreateChildViewport(prefab);
			if (_ok != null)
			{
				_ok.call(go);
			}
		});
	}

	public void DestroyChildViewport(GameObject _go)
	{
		if (_go == null)
		{
			return;
		}
		viewportChilds.Remove(_go.GetComponent<UIViewportItem>());
		if (m_LoadingBox != null && m_LoadingBox.gameObject == _go)
		{
			m_LoadingBox = null;
			m_IsLoading = false;
		}
		NGUITools.Destroy(_go);
	}

	/// <summary>
	/// Base bundle prefabs are loaded once and kept.
	/// </summary>
	private void BasePrefab(string _name, ResourceManager.DelegateGameObject _ok)
	{
		GameObject prefab;
		if (m_Prefabs.TryGetValue(_name, out prefab) && prefab != null)
		{
			_ok(prefab);
			return;
		}
		ResourceManager.Install.LoadPrefab(AppConst.BaseResBundleName, _name, (loaded) => {
			m_Prefabs[_name] = loaded;
			_ok(loaded);
		});
	}
}
