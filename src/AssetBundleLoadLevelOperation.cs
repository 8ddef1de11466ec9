using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads a scene of a loaded scene bundle.
/// </summary>
public class AssetBundleLoadLevelOperation : AssetBundleLoadOperation {
    private AsyncOperation m_Request;

    public AssetBundleLoadLevelOperation(string levelName, bool isAdditive) {
        m_Request = SceneManager.LoadSceneAsync(levelName, isAdditive ? LoadSceneMode.Additive : LoadSceneMode.Single);
    }

    public override bool IsDone() {
        return m_Request == null || m_Request.isDone;
    }
}
