using UnityEngine;

/// <summary>
/// Fits this camera's viewport between two world points seen by a source camera.
/// </summary>

[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	/// <summary>
	/// Camera from whose perspective the ortho camera's values are calculated.
	/// </summary>

	public Camera sourceCamera;

	/// <summary>
	/// Top-left point (4:3 aspect).
	/// </summary>

	public Transform topLeft;

	/// <summary>
	/// Bottom-right point for (16:9 aspect).
	/// </summary>

	public Transform bottomRight;

	/// <summary>
	/// Fullsize is an orthographic camera's size at 9:16 aspect.
	/// </summary>

	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = camera;
		// Falls back to the main camera when no source camera is assigned.
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 pos0 = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 pos1 = sourceCamera.WorldToScreenPoint(bottomRight.position);
			// Screen y grows upward, so the bottom-right point gives the rect's bottom edge and
			// the height is top minus bottom. For a 1000-pixel-high screen with pos0.y 800 and
			// pos1.y 200, y is 0.2 and height is 0.6.
			Rect rect = new Rect(pos0.x / Screen.width, pos1.y / Screen.height, (pos1.x - pos0.x) / Screen.width, (pos0.y - pos1.y) / Screen.height);
			float size = fullSize * rect.height;

			// Assigns only on change, so an unchanged frame leaves the camera untouched.
			if (rect != mCam.rect)
				mCam.rect = rect;

			if (mCam.orthographicSize != size)
				mCam.orthographicSize = size;
		}
	}
}
