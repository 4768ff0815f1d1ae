// Stands in for NGUI's NGUITools: the depth, hierarchy, camera and sound helpers the game calls.
using UnityEngine;

public static class NGUITools
{
	static AudioSource mSound;

	/// <summary>
	/// Plays the clip on a shared audio source; null when there is no clip.
	/// </summary>
	public static AudioSource PlaySound(AudioClip clip, float volume = 1f, float pitch = 1f)
	{
		if (clip == null) return null;
		if (mSound == null) mSound = new GameObject("NGUI Sound").AddComponent<AudioSource>();
		mSound.clip = clip;
		mSound.volume = volume;
		mSound.PlayDelayed(0f);
		return mSound;
	}

	/// <summary>
	/// The camera that draws the layer: here, the camera of the scene.
	/// </summary>
	public static Camera FindCameraForLayer(int layer)
	{
		return Object.FindObjectOfType<Camera>();
	}

	/// <summary>
	/// The T on go or on the nearest of its parents.
	/// </summary>
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null) return null;
		Transform t = go.transform;
		while (t != null)
		{
			T comp = t.GetComponent<T>();
			if (comp != null) return comp;
			t = t.parent;
		}
		return null;
	}

	/// <summary>
	/// One more than the highest widget depth under go (0 when it has no widget).
	/// </summary>
	public static int CalculateNextDepth(GameObject go)
	{
		int depth = -1;
		foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>())
		{
			if (w.depth > depth) depth = w.depth;
		}
		return depth + 1;
	}

	/// <summary>
	/// Adds adjustment to the depth of every panel under go when go holds a panel (returns 1),
	/// else to every widget under go (returns 2); 0 when go is null.
	/// </summary>
	public static int AdjustDepth(GameObject go, int adjustment)
	{
		if (go == null) return 0;
		if (go.GetComponent<UIPanel>() != null)
		{
			foreach (UIPanel p in go.GetComponentsInChildren<UIPanel>(true)) p.depth += adjustment;
			return 1;
		}
		foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>(true)) w.depth += adjustment;
		return 2;
	}

	/// <summary>
	/// Takes every child off t at once and destroys it.
	/// </summary>
	public static void DestroyChildren(Transform t)
	{
		while (t.childCount > 0)
		{
			Transform child = t.GetChild(0);
			child.parent = null;
			Object.Destroy(child.gameObject);
		}
	}
}
