// Stands in for NGUI's UITable: stacks its active children downward by their widget heights.
using UnityEngine;

public class UITable : UIWidgetContainer
{
	bool mReposition = false;

	/// <summary>
	/// Setting it makes the table reposition in its next Update.
	/// </summary>
	public bool repositionNow
	{
		get { return mReposition; }
		set
		{
			if (value)
			{
				mReposition = true;
				enabled = true;
			}
		}
	}

	void Start()
	{
		Reposition();
	}

	void Update()
	{
		if (mReposition) Reposition();
	}

	/// <summary>
	/// Places the active children in order, one under the other, each as high as its UIWidget.
	/// </summary>
	public void Reposition()
	{
		mReposition = false;
		float y = 0f;
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform t = transform.GetChild(i);
			if (t == null || !t.gameObject.activeSelf) continue;
			t.localPosition = new Vector3(0f, y, t.localPosition.z);
			UIWidget w = t.GetComponent<UIWidget>();
			if (w != null) y -= w.height;
		}
	}
}
