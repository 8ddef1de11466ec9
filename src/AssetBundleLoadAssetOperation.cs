using UnityEngine;

/// <summary>
/// Loads one asset of a loaded bundle.
/// </summary>
public class AssetBundleLoadAssetOperation : AssetBundleLoadOperation {
    private AssetBundleRequest m_Request;

    public AssetBundleLoadAssetOperation(AssetBundle bundle, string assetName, System.Type type) {
        m_Request = bundle.LoadAssetAsync(assetName, type);
    }

    public override bool IsDone() {
        return m_Request.isDone;
    }

    /// <summary>Null until the load is done, and when the bundle lacks the asset.</summary>
    public T GetAsset<T>() where T : Object {
        return m_Request.isDone ? m_Request.asset as T : null;
    }
}
