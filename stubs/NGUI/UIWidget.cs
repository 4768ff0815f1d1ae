// Stands in for NGUI's UIWidget: holds the color, depth, size and pivot the code sets and reads.
using UnityEngine;

public class UIWidget : UIRect
{
	public enum Pivot
	{
		TopLeft,
		Top,
		TopRight,
		Left,
		Center,
		Right,
		BottomLeft,
		Bottom,
		BottomRight,
	}

	public Color color = Color.white;
	public int depth = 0;
	public int width = 100;
	public int height = 100;
	public Pivot rawPivot = Pivot.Center;

	public override float alpha
	{
		get { return color.a; }
		set { Color c = color; c.a = value; color = c; }
	}

	public virtual void MakePixelPerfect()
	{
	}
}
