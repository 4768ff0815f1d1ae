// Stands in for NGUI's TweenPosition: moves its object's local position to the end value.
using UnityEngine;

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition comp = Begin<TweenPosition>(go, duration);
		comp.from = go.transform.localPosition;
		comp.to = pos;
		return comp;
	}

	protected override void OnFinish()
	{
		transform.localPosition = to;
	}
}
