// Stands in for NGUI's UIToggle: holds a checked state and tells its onChange list when it changes.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : UIWidgetContainer
{
	public static UIToggle current;

	public List<EventDelegate> onChange = new List<EventDelegate>();

	[SerializeField]
	bool mIsActive = false;

	/// <summary>
	/// Setting a new state runs onChange with UIToggle.current set to this toggle.
	/// </summary>
	public bool value
	{
		get { return mIsActive; }
		set
		{
			if (mIsActive == value) return;
			mIsActive = value;
			UIToggle previous = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = previous;
		}
	}
}
