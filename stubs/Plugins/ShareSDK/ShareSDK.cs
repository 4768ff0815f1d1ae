// Stands in for ShareSDK's Unity API: the share itself is the social service's part, so every share reports done.
using System.Collections;
using UnityEngine;

namespace cn.sharesdk.unity3d
{
	public static class ShareSDK
	{
		public static void setCallbackObjectName(string name)
		{
		}

		public static void open(string appKey)
		{
		}

		public static void setPlatformConfig(PlatformType type, Hashtable config)
		{
		}

		/// <summary>
		/// The share is logged with its text and resultHandler hears ResponseState.Success with the
		/// content as shared.
		/// </summary>
		public static void showShareMenu(PlatformType[] platforms, Hashtable content, int x, int y, MenuArrowDirection direction, ShareResultEvent resultHandler)
		{
			Debug.Log("ShareSDK.showShareMenu: shared \"" + content["content"] + "\"");
			if (resultHandler != null) resultHandler(ResponseState.Success, PlatformType.WeChat, content, null, true);
		}
	}
}
