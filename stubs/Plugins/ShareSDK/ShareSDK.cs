// Stands in for ShareSDK's Unity API: there is no share host here, so every share reports failure.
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
		/// Nothing is shared: resultHandler hears ResponseState.Fail with error "no share host".
		/// </summary>
		public static void showShareMenu(PlatformType[] platforms, Hashtable content, int x, int y, MenuArrowDirection direction, ShareResultEvent resultHandler)
		{
			Debug.Log("ShareSDK.showShareMenu: no share host");
			Hashtable error = new Hashtable();
			error["error_code"] = -1;
			error["error_msg"] = "no share host";
			if (resultHandler != null) resultHandler(ResponseState.Fail, default(PlatformType), null, error, true);
		}
	}
}
