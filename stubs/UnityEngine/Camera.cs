// Stand-in for Unity's UnityEngine.Camera (an orthographic camera: screen <-> world mapping).
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 1f;
		public bool orthographic = true;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);

		// The first enabled camera on an active object of the scene.
		public static Camera main
		{
			get
			{
				foreach (GameObject root in GameObject.s_Roots.ToArray())
				{
					foreach (Camera c in root.GetComponentsInChildren<Camera>())
					{
						if (c.enabled)
							return c;
					}
				}
				return null;
			}
		}

		// Screen pixels to world: the viewport's centre is the camera's position and half the
		// viewport's height is orthographicSize; z is the distance from the camera.
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float ph = rect.height * Screen.height;
			float cx = (rect.x + rect.width * 0.5f) * Screen.width;
			float cy = (rect.y + rect.height * 0.5f) * Screen.height;
			float unit = ph > 0f ? orthographicSize / (ph * 0.5f) : 0f;
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - cx) * unit, c.y + (p.y - cy) * unit, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			float ph = rect.height * Screen.height;
			float cx = (rect.x + rect.width * 0.5f) * Screen.width;
			float cy = (rect.y + rect.height * 0.5f) * Screen.height;
			float pixels = orthographicSize > 0f ? (ph * 0.5f) / orthographicSize : 0f;
			Vector3 c = transform.position;
			return new Vector3(cx + (p.x - c.x) * pixels, cy + (p.y - c.y) * pixels, p.z - c.z);
		}
	}
}
