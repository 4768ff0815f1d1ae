// Stands in for ShareSDK's PlatformType: the share targets the game configures.

namespace cn.sharesdk.unity3d
{
	public enum PlatformType
	{
		SinaWeibo,
		QZone,
		WeChat,
		WeChatTimeline,
		QQ,
	}
}
