using UnityEngine;
using UnityEngine.Scripting;
using UnityEngine.Events;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using SLua;

namespace SLua
{
	/*
	    加载
	    To目录资源文件
	*/
	[Preserve]
	[SLua.CustomLuaClass]
	public class ResourceManager : MonoBehaviour
	{
		//------------------------------------------------------------
		//发送回调
		public delegate void DelegateByteArray(byte[] path);
		public delegate void DelegateGameObject(GameObject path);
		public delegate void DelegateTexture(Texture2D path);
		public delegate void DelegateAudioClip(AudioClip path);

		//下载模式
		private static string m_hostPath;
		private static string m_streamingAssetsPath;
		private static string m_relativeResPath;
		private static string m_relativeDataPath;

		private int m_CatalLanguage;
		private int m_CatalNumber;
		//
		public static ResourceManager Install { get; private set; }

		/*****************************************************/
		private void Awake()
		{
			//实例化
			Install = this;
			m_CatalLanguage = getdefaultlanguage();
		}

		public IEnumerator Initialize()
		{
			string platformName = Util.getPlatformName(Application.platform);

			//宿主目录
			m_hostPath = "file://" + Util.hostPath;
			Debug.Log("宿主目录: " + m_hostPath);
			Debug.Log("平台名称: " + platformName);
			Debug.Log("Game Language: " + m_CatalLanguage);

			//StreamingAssets资源路径
			m_streamingAssetsPath = Application.streamingAssetsPath + "/";
			m_relativeResPath = "trd/Resources_" + m_CatalLanguage + "/" + platformName + "/" + "Resources ";
			m_relativeDataPath = "Data_" + m_CatalLanguage + "/" + platformName + "/" + "Data Resources ";
			Debug.Log("发布资源目录: " + m_relativeResPath);
			Debug.Log("数据库资源目录: " + m_relativeDataPath);
			Debug.Log("持久化资源目录: " + Util.DataPath_persistent + platformName);

			//解压资源
			yield return ExtractResource();
		}

		//------------------------------------------------------------
		/// <summary>
		/// 加载场景
		/// </summary>
		public void LoadScene(string loadScenes)
		{
			StartCoroutine(OnLoadScene(loadScenes));
		}

		/// <summary>
		/// 加载场景
		/// </summary>
		IEnumerator OnLoadScene(string loadScenes)
		{
			//强制释放无用资源
			AssetBundle.UnloadAllAssetBundles(false);
			yield return 0;
			//
			//创建新场景预设
			AppConst.LoadScene_LoadScene = loadScenes;
			yield return new WaitForEndOfFrame();
			//加载场景
			yield return SceneManager.LoadSceneAsync(ConstValue.LoadSceneName);
		}

		/// <summary>
		/// 加载Prefab
		/// </summary>
		public void LoadPrefab(string abName, string assetName, DelegateGameObject func)
		{
			StartCoroutine(OnLoadPrefab(abName, assetName, func));
		}

		IEnumerator OnLoadPrefab(string abName, string assetName, DelegateGameObject func)
		{
			string url = Util.DataPath_persistent + abName + AppConst.AssetDirExtension;
			yield return AssetsBundleManager.LoadAssetAsync(url, assetName, func, typeof(GameObject));
			yield return new WaitForEndOfFrame();
		}

		//LoadPrefab
		public void LoadPrefabLua(string abName, string assetName, LuaFunction func)
		{
			DelegateGameObject LoadPrefab = (GameObject asset) =>
			{
				GameObject prefab = (GameObject)Instantiate(asset);
				func.call(prefab);
			};
			//
			StartCoroutine(OnLoadPrefab(abName, assetName, LoadPrefab));
		}

		/// <summary>
		/// 加载Prefab
		/// 带Child节点Prefab
		/// 比如在模型中加载武器
		/// </summary>
		public void LoadPrefabToChild(GameObject Parent, string abName, string assetName, DelegateGameObject func)
		{
			StartCoroutine(OnLoadPrefabToChild(Parent, abName, assetName,func));
		}

		IEnumerator OnLoadPrefabToChild(GameObject Parent, string abName, string assetName, DelegateGameObject func)
		{
			string url = Util.DataPath_persistent + abName + AppConst.AssetDirExtension;
			yield return AssetsBundleManager.LoadAssetAsync(url, assetName, (GameObject name) =>
			{
				GameObject prefab = (GameObject)Instantiate(name);
				prefab.transform.parent = Parent.transform;

				prefab.transform.localPosition = Vector3.zero;
				prefab.transform.localScale = Vector3.one;
				func(prefab);

			}, typeof(GameObject));

			yield return new WaitForEndOfFrame();
		}

		//LoadPrefabToChild
		public void LoadPrefabToChildLua(GameObject Parent, string abName, string assetName, LuaFunction func)
		{
			DelegateGameObject LoadPrefabToChild = (GameObject prefab) =>
			{
				func.call(prefab);
			};
			//
			StartCoroutine(OnLoadPrefabToChild(Parent, abName, assetName, LoadPrefabToChild));
		}

		/// <summary>
		/// 加载Texture
		/// </summary>
		public void LoadTextureUrl(string url, DelegateTexture func)
		{
			StartCoroutine(OnLoadTexture(url, func));
		}

		/// <summary>
		/// 加载Texture 有路径
		/// </summary>
		public void LoadTexture(string path, string name, DelegateTexture func)
		{
			StartCoroutine(OnLoadTexture(getCurrentTexturePath(path) + name, func));
		}

		IEnumerator OnLoadTexture(string url, DelegateTexture func)
		{
			//因为加载带域名路径资源，所以立即返回。
			yield return AssetsBundleManager.DownloadTexture(url, func);
			yield return new WaitForEndOfFrame();
		}

		//LoadTexture
		public void LoadTextureLua(string path, string name, LuaFunction func)
		{
			DelegateTexture LoadTexture = (Texture2D texture) =>
			{
				func.call(texture);
			};
			//
			StartCoroutine(OnLoadTexture(getCurrentTexturePath(path) + name, LoadTexture));
		}

		/// <summary>
		/// 加载音效
		/// </summary>
		public void LoadAudio(string abName, string assetName, DelegateAudioClip func)
		{
			StartCoroutine(OnLoadAudio(abName, assetName, func));
		}

		IEnumerator OnLoadAudio(string abName, string assetName, DelegateAudioClip func)
		{
			string url = Util.DataPath_persistent + abName + AppConst.AssetDirExtension;
			yield return AssetsBundleManager.LoadAssetAsync(url, assetName, func, typeof(AudioClip));
			yield return new WaitForEndOfFrame();
		}

		//LoadAudio
		public void LoadAudioLua(string abName, string assetName, LuaFunction func)
		{
			DelegateAudioClip LoadAudio = (AudioClip audioClip) =>
			{
				func.call(audioClip);
			};
			//
			StartCoroutine(OnLoadAudio(abName, assetName, LoadAudio));
		}

		/// <summary>
		/// 加载单个XML资源
		/// </summary>
		public void LoadConfigFile(string abName, DelegateByteArray func)
		{
			StartCoroutine(OnLoadConfigFile(abName, func));
		}

		IEnumerator OnLoadConfigFile(string abName, DelegateByteArray func)
		{
			string url = Util.DataPath_persistent + abName + AppConst.ExtName;
			yield return AssetsBundleManager.LoadAssetFile(url, func);
			yield return new WaitForEndOfFrame();
		}

		/// <summary>
		/// 加载单个LUA文件
		/// </summary>
		public void LoadLuaFile(string abName, DelegateByteArray func)
		{
			StartCoroutine(OnLoadLuaFile(abName, func));
		}

		IEnumerator OnLoadLuaFile(string abName, DelegateByteArray func)
		{
			string url = Util.DataPath_persistent + abName + AppConst.ExtName;
			yield return AssetsBundleManager.LoadAssetFile(url, func);
			yield return new WaitForEndOfFrame();
		}

		//预算xml资源是否加载完成
		public bool IsDone(string abName)
		{
			return AssetsBundleManager.IsDone(abName);
		}

		//卸载单个AB包资源
		public void UnloadAssetBundle(string abName)
		{
			string url = Util.DataPath_persistent + abName + AppConst.AssetDirExtension;
			AssetsBundleManager.RemoveAssetBundle(url);
			AssetsBundleManager.UnloadAssetBundle(url,true);
		}

		//清除单个AB包资源
		public void ClearAssetBundle(string abName)
		{
			string url = Util.DataPath_persistent + abName + AppConst.AssetDirExtension;
			AssetsBundleManager.RemoveAssetBundle(url);
		}

		/*------------------------------------------------------------*/
		//释放资源全解压
		private IEnumerator ExtractResource()
		{
			Debug.Log("初始化资源信息");

			//判断持久化资源 - 创建
			if (!Directory.Exists(Util.DataPath_persistent))
			{
				Directory.CreateDirectory(Util.DataPath_persistent);
			}

			string platformName = Util.getPlatformName(Application.platform);
			//获取持久化资源目录
			string resPath = Util.DataPath_persistent + "Resources";
			string tempPath = Util.AppPath + "/" + platformName + "/Resources";

			//解压缩Resources
			if (!AppConfig.Instance.isReleaseHotUpdate)
			{
#if !UNITY_EDITOR
				//0字节资源文件就释放 - 比如：render文件
				if (!Directory.Exists(resPath) || Util.CalculateFileSizeInKB(tempPath) == 0) 
				{
					altercatalog(platformName, 0);
					releaseResource(m_streamingAssetsPath + platformName, Util.DataPath_persistent);
				}
#endif
			}
			//
			yield return new WaitForEndOfFrame();
		}

		//释放资源
		private void releaseResource(string path, string releasepath)
		{
			//获取存档目录信息
			string destDir = releasepath + "/";
			//
			Debug.Log("path: " + path);
			Debug.Log("releasepath: " + releasepath);
			if (Directory.Exists(path))
			{
				//拷贝到存档目录
				AssetsBundleManager.CopyAndReleaseFile(path, destDir);
			}
			else
			{
				altercatalog(Util.getPlatformName(Application.platform), 1);

				//加载解压文件列表
				string url = m_hostPath + m_relativeResPath + ResStrings.ManifestFile;
				Debug.Log("url: " + url);
				//
				CB_SceneCatalogFile callback = delegate (string filename)
				{
					StartCoroutine(releaseResource(filename));
				};
				StartCoroutine(AssetsBundleManager.loadCatalogFile(url, callback));
			}
		}

		//
		private IEnumerator releaseResource(string filename)
		{
			yield return 0;
			foreach (string _filename in filename.Split('|'))
			{
				//资源列表
				if (!string.IsNullOrEmpty(_filename))
				{
					string[] mainString = _filename.Split(';');
					m_CatalNumber += 1;

					//释放资源
					releaseabfile(mainString[0] + AppConst.AssetDirExtension);
					yield return 0;
					releaseabfile(mainString[0] + AppConst.ExtName);
					yield return 0;
				}
			}
			//
			Debug.Log("持久化资源已经存在,m_CatalNumber: " + m_CatalNumber);
			yield return new WaitForSeconds(5);
		}

		//释放数据目录
		private void releaseabfile(string abName)
		{
			string url = m_streamingAssetsPath + m_relativeResPath + abName;

			//否则，WWW解压缩。
			StartCoroutine(OnCopyFromUrl(url, abName));
		}

		IEnumerator OnCopyFromUrl(string url, string abName)
		{
			WWW www = new WWW(url);
			yield return www;

			if (www.isDone)
			{//释放文件
				byte[] bytes = www.bytes;
				string dest = Util.DataPath_persistent + abName;

				//文件写入
				if (bytes != null)
				{
					File.WriteAllBytes(dest, bytes);
					Debug.Log("写入: " + dest);
				}
			}

			yield return new WaitForEndOfFrame();
		}

		/// <summary>
		/// 在数据转换目录查下要读取的文件
		/// </summary>
		private string getCurrentTexturePath(string path)
		{
			string name = Util.AppPath + "/HotUpdate/Texture";

#if UNITY_EDITOR
			name = AppConst.AssetDirExtension;

			//本地化
			if (!AppConfig.Instance.isReleaseHotUpdate && AppConst.InstantiateAssetBundle)
			{
				name = AppConfig.Instance.assetPath + "HotUpdate/Texture";

				int strIndex = name.IndexOf(" ");
				if (strIndex > 0)
				{
					name = name.Substring(0, strIndex) + AppConst.AssetDirExtension;
				}
			}
#endif
			return name + "/" + path + "/";
		}

		//查找目录
		private void altercatalog(string platformName,int number)
		{
			//修改频率 number=0频繁 number=1解压
			AppConfig.Instance.isReleaseStreaming = (number == 0 ? true : false);
			AppConfig.Instance.assetPath = AppConfig.Instance.blueprintsPath + platformName + "/AssetBundle_Output/";
			Debug.Log("persistent sheet assetPath: " + AppConfig.Instance.assetPath);
		}

		[Preserve]
		//获取设备目录文字
		private int getdefaultlanguage()
		{
			//获取设备目录文字
			SystemLanguage systemlanguage = Application.systemLanguage;
			//
			//查询表 名称 默认为0
			int number = 0;

			switch (systemlanguage)
			{
				case SystemLanguage.English:
					number = 0;
					break;
				case SystemLanguage.Spanish:
					number = 1;
					break;
				case SystemLanguage.Portuguese:
					number = 2;
					break;
				case SystemLanguage.ChineseSimplified:
					number = 3;
					break;
				case SystemLanguage.ChineseTraditional:
					number = 4;
					break;
				case SystemLanguage.Russian:
					number = 5;
					break;
				default:
					number = 0;
					break;
			}
			return number;
		}
	}
}
