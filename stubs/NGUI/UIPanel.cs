// Stands in for NGUI's UIPanel: holds depth, alpha, clipping offset and render order.
using UnityEngine;

public class UIPanel : UIRect
{
	public enum RenderQueue
	{
		Automatic,
		StartAt,
		Explicit,
	}

	public int depth = 0;
	public Vector2 clipOffset = Vector2.zero;
	public RenderQueue renderQueue = RenderQueue.Automatic;
	public int startingRenderQueue = 3000;
	public int sortingOrder = 0;

	[SerializeField]
	float mAlpha = 1f;

	public override float alpha
	{
		get { return mAlpha; }
		set { mAlpha = value < 0f ? 0f : (value > 1f ? 1f : value); }
	}

	/// <summary>
	/// The panel covers the screen.
	/// </summary>
	public float width { get { return Screen.width; } }

	public float height { get { return Screen.height; } }

	/// <summary>
	/// Clip center (the clip offset) and size.
	/// </summary>
	public Vector4 finalClipRegion
	{
		get { return new Vector4(clipOffset.x, clipOffset.y, width, height); }
	}
}
