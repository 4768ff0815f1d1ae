// Stands in for ShareSDK's ResponseState: how a share ended.

namespace cn.sharesdk.unity3d
{
	public enum ResponseState
	{
		Success,
		Fail,
	}
}
