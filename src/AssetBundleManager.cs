/*
 * Caches asset bundles read from files under Util.DataPath, keyed by bundle name, and hands out
 * asset and scene load operations on them. LoadAssetAsync and LoadLevelAsync both go through
 * LoadAssetBundle, which either reads the file or raises the count on the cached entry.
 * UnloadAssetBundle lowers that count and frees the bundle once it reaches zero or below. Only the
 * first load and the final unload of a name send a notification through FacadeManager.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using SLua;

/// <summary>
/// Loads bundles (folders under Util.DataPath) and their assets and scenes. Each load holds the
/// bundle once more and each UnloadAssetBundle lets go once; the bundle is unloaded when no load
/// holds it.
/// </summary>
public class AssetBundleManager : MonoBehaviour {
    private static AssetBundleManager m_Install;
    private Dictionary<string, LoadedAssetBundle> m_LoadedAssetBundles = new Dictionary<string, LoadedAssetBundle>();

    /// <summary>Created on first access, on its own object.</summary>
    public static AssetBundleManager Install {
        get {
            if (m_Install == null) {
                GameObject go = new GameObject("AssetBundleManager");
                // Kept across scene loads so the cache and its counts survive LoadLevelAsync.
                DontDestroyOnLoad(go);
                m_Install = go.AddComponent<AssetBundleManager>();
            }
            return m_Install;
        }
    }

    public AssetBundleLoadManifestOperation Initialize() {
        // Plain concatenation, unlike the Path.Combine below, so this path is only right when
        // Util.DataPath ends with a separator; the cache is not touched here.
        return new AssetBundleLoadManifestOperation(Util.DataPath + "files.txt");
    }

    public LoadedAssetBundle GetLoadedAssetBundle(string assetBundleName) {
        LoadedAssetBundle bundle;
        m_LoadedAssetBundles.TryGetValue(assetBundleName, out bundle);
        return bundle;
    }

    /// <summary>Null when the bundle is missing.</summary>
    public AssetBundleLoadAssetOperation LoadAssetAsync(string assetBundleName, string assetName, System.Type type) {
        LoadedAssetBundle bundle = LoadAssetBundle(assetBundleName);
        return bundle == null ? null : new AssetBundleLoadAssetOperation(bundle.m_AssetBundle, assetName, type);
    }

    /// <summary>Null when the bundle is missing.</summary>
    public AssetBundleLoadOperation LoadLevelAsync(string assetBundleName, string levelName, bool isAdditive) {
        LoadedAssetBundle bundle = LoadAssetBundle(assetBundleName);
        // The bundle is loaded and counted here; the operation itself receives only the level name
        // and the additive flag.
        return bundle == null ? null : new AssetBundleLoadLevelOperation(levelName, isAdditive);
    }

    public void UnloadAssetBundle(string assetBundleName) {
        LoadedAssetBundle bundle = GetLoadedAssetBundle(assetBundleName);
        // Unknown names do nothing; Unload(false) frees the bundle's data but leaves assets
        // already taken from it alive.
        if (bundle != null && --bundle.m_ReferencedCount <= 0) {
            bundle.m_AssetBundle.Unload(false);
            m_LoadedAssetBundles.Remove(assetBundleName);
            FacadeManager.Install.SendMessageCommand(NotiConst.RESOURCE_BUNDLE_UNLOAD, assetBundleName);
        }
    }

    private LoadedAssetBundle LoadAssetBundle(string assetBundleName) {
        LoadedAssetBundle bundle = GetLoadedAssetBundle(assetBundleName);
        if (bundle != null) {
            // Cache hit: only the count rises, no file is read and no load notification is sent.
            bundle.m_ReferencedCount++;
            return bundle;
        }
        AssetBundle assetBundle = AssetBundle.LoadFromFile(Path.Combine(Util.DataPath, assetBundleName));
        // A missing file is neither cached nor counted, so a later UnloadAssetBundle for that name
        // finds no entry and returns.
        if (assetBundle == null) {
            Debug.LogError("Asset bundle not found: " + assetBundleName);
            return null;
        }
        bundle = new LoadedAssetBundle(assetBundle);
        m_LoadedAssetBundles.Add(assetBundleName, bundle);
        FacadeManager.Install.SendMessageCommand(NotiConst.RESOURCE_BUNDLE_LOAD, assetBundleName);
        return bundle;
    }
}
