using System.Collections;

/// <summary>
/// A bundle load that a coroutine can wait for: it runs until IsDone.
/// </summary>
public abstract class AssetBundleLoadOperation : IEnumerator {
    public object Current {
        get { return null; }
    }

    public bool MoveNext() {
        return !IsDone();
    }

    public void Reset() {
    }

    public abstract bool IsDone();
}
