// Stands in for NGUI's UIGrid (with the project's needPlayAnim/playAnimNum): lays its active children out in cells.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : UIWidgetContainer
{
	public enum Arrangement
	{
		Horizontal,
		Vertical,
		CellSnap,
	}

	public Arrangement arrangement = Arrangement.Horizontal;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public int maxPerLine = 0;
	public bool needPlayAnim = false;
	public int playAnimNum = 0;

	bool mReposition = false;

	/// <summary>
	/// Setting it makes the grid reposition in its next Update.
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
	/// With needPlayAnim (the project's entry animation), first shows the first playAnimNum
	/// children, which their builder hid to slide them in (the slide ends at once here), once.
	/// Places the active children in order, from the top left: along a row (Horizontal) or down a
	/// column (Vertical), starting a new line after maxPerLine cells (0: never). CellSnap rounds
	/// each child's position to the nearest cell.
	/// </summary>
	public void Reposition()
	{
		mReposition = false;
		if (needPlayAnim)
		{
			needPlayAnim = false;
			for (int i = 0; i < transform.childCount && i < playAnimNum; ++i)
				transform.GetChild(i).gameObject.SetActive(true);
		}
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform t = transform.GetChild(i);
			if (t != null && t.gameObject.activeSelf) list.Add(t);
		}
		int x = 0;
		int y = 0;
		foreach (Transform t in list)
		{
			Vector3 pos = t.localPosition;
			if (arrangement == Arrangement.CellSnap)
			{
				if (cellWidth > 0) pos.x = Mathf.RoundToInt(pos.x / cellWidth) * cellWidth;
				if (cellHeight > 0) pos.y = Mathf.RoundToInt(pos.y / cellHeight) * cellHeight;
				t.localPosition = pos;
				continue;
			}
			t.localPosition = arrangement == Arrangement.Horizontal
				? new Vector3(cellWidth * x, -cellHeight * y, pos.z)
				: new Vector3(cellWidth * y, -cellHeight * x, pos.z);
			if (++x >= maxPerLine && maxPerLine > 0)
			{
				x = 0;
				++y;
			}
		}
	}
}
