// Stands in for NGUI's TweenAlpha: sets the alpha of the widget or panel on its object to the end value.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha comp = Begin<TweenAlpha>(go, duration);
		UIRect rect = go.GetComponent<UIRect>();
		comp.from = rect != null ? rect.alpha : 1f;
		comp.to = alpha;
		return comp;
	}

	protected override void OnFinish()
	{
		UIRect rect = GetComponent<UIRect>();
		if (rect != null) rect.alpha = to;
	}
}
