// Stand-in for Unity's UnityEngine.Input (no keys on this host; the touches are those the host sets each frame).
namespace UnityEngine
{
	public static class Input
	{
		// The fingers on the screen this frame, as the host (a person's touch) sets them.
		public static Touch[] touches = new Touch[0];

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index)
		{
			if (index < 0 || index >= touches.Length)
			{
				throw new UnityException("Index out of bounds.");
			}
			return touches[index];
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return false;
		}
	}
}
