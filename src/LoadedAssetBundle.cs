using UnityEngine;

/// <summary>
/// A loaded bundle and the number of loads not yet matched by an unload.
/// </summary>
public class LoadedAssetBundle {
    public AssetBundle m_AssetBundle;
    public int m_ReferencedCount;

    public LoadedAssetBundle(AssetBundle assetBundle) {
        m_AssetBundle = assetBundle;
        m_ReferencedCount = 1;
    }
}
