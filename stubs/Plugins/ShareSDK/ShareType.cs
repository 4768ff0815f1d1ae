// Stands in for ShareSDK's ShareType: the kind of content shared.

namespace cn.sharesdk.unity3d
{
	public enum ShareType
	{
		Image = 2,
	}
}
