// Stands in for ShareSDK's ShareResultEvent: the callback a share reports to.
using System.Collections;

namespace cn.sharesdk.unity3d
{
	public delegate void ShareResultEvent(ResponseState state, PlatformType type, Hashtable shareInfo, Hashtable error, bool end);
}
