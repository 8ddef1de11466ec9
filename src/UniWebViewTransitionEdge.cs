/// <summary>
/// UniWebView transition edge.
/// </summary>
public enum UniWebViewTransitionEdge {
    /// <summary>
    /// None is the default value, meaning no edge transition.
    /// </summary>
    None,
    Top,
    Left,
    Bottom,
    Right,
}
