using UnityEngine;

/// <summary>
/// Base of the boxes that UIViewportManager shows as child viewports.
/// </summary>
public class UIViewportItem : MonoBehaviour
{
}
