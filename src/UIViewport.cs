/*
 * After each frame's updates, projects two marker transforms through a source camera. It then fits
 * this camera's viewport rect and orthographic size to the screen area between the markers.
 */
using UnityEngine;

/// <summary>
/// Attaching this script to a camera will restrict it to the specified area of the screen.
/// </summary>

[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour {
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = camera;
		if (!sourceCamera) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 v0 = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 v1 = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// On an 800x600 screen, points (200,450) and (600,150) give x 0.25, y 0.25, width 0.5
			// and height 0.5.
			Rect r = new Rect(v0.x / Screen.width, v1.y / Screen.height,
				(v1.x - v0.x) / Screen.width, (v0.y - v1.y) / Screen.height);

			// Size scales with the height fraction, so a height of 0.5 with fullSize 1 gives 0.5.
			float size = fullSize * r.height;

			if (r != mCam.rect) mCam.rect = r;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
