// Stands in for ShareSDK's MenuArrowDirection: where the share menu's arrow points.

namespace cn.sharesdk.unity3d
{
	public enum MenuArrowDirection
	{
		Up,
	}
}
