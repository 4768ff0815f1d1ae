/*
 * Links a toggle tab to windows: setActivateWin adds a window to the tab's UIToggledObjects list
 * and subscribes onValueChange, which then shows or hides every registered GWindow whenever the
 * toggle's value changes.
 */
using UnityEngine;

public class ToggleTab : MonoBehaviour
{
	public void setActivateWin(GameObject go)
	{
		gameObject.GetComponent<UIToggledObjects>().activate.Add(go);
		EventDelegate.Add(gameObject.GetComponent<UIToggle>().onChange,onValueChange);
	}

	public void setSelectTab()
	{
		gameObject.GetComponent<UIToggle>().value = true;
	}

	public virtual void onValueChange()
	{
		bool b = UIToggle.current.value;
		int count = gameObject.GetComponent<UIToggledObjects>().activate.Count;
		for(int i = 0;i < count;i++)
		{
			GWindow win = gameObject.GetComponent<UIToggledObjects>().activate[i].GetComponent<GWindow>();
			if(win != null)
			{
				//tab未选中
				if(!b)
				{
					win.OnHide();
				}
				else
				{
					win.OnShow(null);
				}
			}
		}
	}
}
