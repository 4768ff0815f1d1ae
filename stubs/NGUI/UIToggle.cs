// Stands in for NGUI's UIToggle: a checked state that tells its onChange list when it changes, radio groups, the start-up pass.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : UIWidgetContainer
{
	public static UIToggle current;

	// The enabled toggles: where a toggle being checked finds the others of its group.
	static List<UIToggle> list = new List<UIToggle>();

	/// <summary>
	/// Toggles of one nonzero group are radio buttons: checking one unchecks the others, and a
	/// checked one is not unchecked by setting value false.
	/// </summary>
	public int group = 0;

	/// <summary>
	/// The state Start applies, telling onChange; a value set before Start only changes this.
	/// </summary>
	public bool startsActive = false;

	public List<EventDelegate> onChange = new List<EventDelegate>();

	bool mIsActive = true;
	bool mStarted = false;

	public bool value
	{
		get { return mStarted ? mIsActive : startsActive; }
		set
		{
			if (!mStarted) startsActive = value;
			else if (group == 0 || value) Set(value);
		}
	}

	void OnEnable()
	{
		list.Add(this);
	}

	void OnDisable()
	{
		list.Remove(this);
	}

	void Start()
	{
		if (mStarted) return;
		mIsActive = !startsActive;
		mStarted = true;
		Set(startsActive);
	}

	/// <summary>
	/// A new state unchecks the rest of the group first (when checked), then runs onChange with
	/// UIToggle.current set to this toggle.
	/// </summary>
	void Set(bool state)
	{
		if (!mStarted)
		{
			startsActive = state;
			return;
		}
		if (mIsActive == state) return;
		if (state && group != 0)
		{
			foreach (UIToggle other in list.ToArray())
			{
				if (other != this && other.group == group) other.Set(false);
			}
		}
		mIsActive = state;
		UIToggle previous = current;
		current = this;
		EventDelegate.Execute(onChange);
		current = previous;
	}
}
