// Stands in for NGUI's SpringPanel: moves a panel to a target, shifting its clip the other way.
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class SpringPanel : MonoBehaviour
{
	public Vector3 target = Vector3.zero;

	/// <summary>
	/// Adds or reuses the spring on go; it arrives at the target in its next Update.
	/// </summary>
	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.enabled = true;
		return sp;
	}

	void Update()
	{
		UIPanel panel = GetComponent<UIPanel>();
		Vector3 offset = target - transform.localPosition;
		transform.localPosition = target;
		if (panel != null) panel.clipOffset = new Vector2(panel.clipOffset.x - offset.x, panel.clipOffset.y - offset.y);
		enabled = false;
	}
}
