using System.IO;

/// <summary>
/// Waits until the data path holds the file list (files.txt), which the extraction and the
/// update write last, so the bundles it names are in place.
/// </summary>
public class AssetBundleLoadManifestOperation : AssetBundleLoadOperation {
    private string m_Path;

    public AssetBundleLoadManifestOperation(string path) {
        m_Path = path;
    }

    public override bool IsDone() {
        return File.Exists(m_Path);
    }
}
