// Stands in for NGUI's UITweener: a tween that reaches its end value in its first Update and then reports it.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method
	{
		Linear,
		EaseIn,
		EaseOut,
		EaseInOut,
		BounceIn,
		BounceOut,
	}

	public Method method = Method.Linear;
	public float duration = 1f;
	public float delay = 0f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	public string callWhenFinished;

	[HideInInspector]
	public GameObject eventReceiver;

	/// <summary>
	/// Sets the tweened property to its end value.
	/// </summary>
	protected abstract void OnFinish();

	/// <summary>
	/// Adds or reuses the T on go and starts it; whoever called Begin sets from, the receiver and
	/// the rest before the tween's next Update.
	/// </summary>
	protected static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		comp.duration = duration;
		comp.eventReceiver = null;
		comp.callWhenFinished = null;
		comp.enabled = true;
		return comp;
	}

	void Update()
	{
		OnFinish();
		enabled = false;
		EventDelegate.Execute(onFinished);
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished)) eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
	}
}
