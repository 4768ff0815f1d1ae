// Stands in for unity-webview's WebViewObject: no browser here, the page address is logged.
using System;
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
	/// <summary>
	/// cb would receive messages from the page; no page runs here.
	/// </summary>
	public void Init(Action<string> cb = null)
	{
	}

	public void LoadURL(string url)
	{
		Debug.Log("WebViewObject.LoadURL " + url);
	}

	public void SetMargins(int left, int top, int right, int bottom)
	{
	}

	public void SetVisibility(bool v)
	{
	}

	/// <summary>
	/// Closes the web view and destroys its object.
	/// </summary>
	public void DestroyWeb()
	{
		Destroy(gameObject);
	}
}
