using UnityEngine;

/// <summary>
/// The helper class that provides some static UniWebView related functionalities.
/// </summary>
public class UniWebViewHelper {
    /// <summary>
    /// Current screen height, should not directly used when determine the view height in 
    /// different scales.
    /// </summary>
    public static int screenHeight { get { return Screen.height; } }
    /// <summary>
    /// Current screen width, should not directly used when determine the view width in 
    /// different scales.
    /// </summary>
    public static int screenWidth { get { return Screen.width; } }

    /// <summary>
    /// Convert a pixel value to point value.
    /// </summary>
    /// <returns>Converted point value.</returns>
    /// <param name="pixel">Original pixel value.</param>
    /// <param name="width">If set to <c>true</c>, pixel value in view width, otherwise, treat the value as view height.</param>
    /// <remarks>
    /// The pixel value is truncated to an integer; no device scale is applied.
    /// </remarks>
    public static int ConvertPixelToPoint(float pixel, bool width) {
        #pragma warning disable 
        return (int)pixel;
        #pragma warning restore
    }

    /// <summary>
    /// Scale of current device.
    /// </summary>
    /// <remarks>
    /// This value is always 1.
    /// </remarks>
    public static int screenScale {
        get {
#if UNITY_IOS || UNITY_ANDROID || UNITY_WP8           
            return 1;
#else
            return 1;
#endif
        }
    }

    /// <summary>
    /// Get the URL to the StreamingAsset folder for a local asset path.
    /// </summary>
    /// <returns>Always an empty string.</returns>
    /// <param name="path">The path part of an "StreamingAsset URL".</param>
    public static string streamingAssetURLForPath(string path) {
        return string.Empty;
    }
}
