// Stand-in for NGUI's UICamera and UIOrthoCamera: the UI camera and what lies under a screen point.
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class UICamera : MonoBehaviour
{
	public static Camera currentCamera;
	public static RaycastHit lastHit;

	void Awake()
	{
		currentCamera = GetComponent<Camera>();
	}

	// Casts through the current UI camera; the nearest collider hit is kept in lastHit.
	public static bool Raycast(Vector3 inPos)
	{
		if (currentCamera == null) return false;
		return Physics.Raycast(currentCamera.ScreenPointToRay(inPos), out lastHit);
	}
}

[RequireComponent(typeof(Camera))]
public class UIOrthoCamera : MonoBehaviour { }
