// Stands in for NGUI's UIToggledObjects: shows its objects while the toggle beside it is checked.
using System.Collections.Generic;
using UnityEngine;

public class UIToggledObjects : MonoBehaviour
{
	public List<GameObject> activate = new List<GameObject>();

	void Awake()
	{
		UIToggle toggle = GetComponent<UIToggle>();
		if (toggle != null) EventDelegate.Add(toggle.onChange, Toggle);
	}

	public void Toggle()
	{
		bool val = UIToggle.current.value;
		foreach (GameObject go in activate)
		{
			if (go != null) go.SetActive(val);
		}
	}
}
