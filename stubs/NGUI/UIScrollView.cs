// Stands in for NGUI's UIScrollView (with the project's ResetPos): moves its panel back to the start.
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class UIScrollView : MonoBehaviour
{
	public bool restrictWithinPanel = true;

	UIPanel mPanel;
	Vector3 mStartPos;
	Vector2 mStartClipOffset;

	void Awake()
	{
		mPanel = GetComponent<UIPanel>();
		mStartPos = transform.localPosition;
		if (mPanel != null) mStartClipOffset = mPanel.clipOffset;
	}

	/// <summary>
	/// Puts the panel and its clip offset back where they were at Awake and stops a spring.
	/// </summary>
	public void ResetPos()
	{
		SpringPanel sp = GetComponent<SpringPanel>();
		if (sp != null) sp.enabled = false;
		transform.localPosition = mStartPos;
		if (mPanel != null) mPanel.clipOffset = mStartClipOffset;
	}
}
