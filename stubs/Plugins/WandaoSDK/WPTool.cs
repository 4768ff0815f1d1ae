// Stands in for the Wandao SDK's WPTool: the WeChat share result flag.

namespace WandaoSDK
{
	public class WPTool
	{
		public static bool isWchatShareSucc = false;
	}
}
