// Stands in for Umeng's analytics SDK: nothing is reported here.

namespace Umeng
{
	public static class Analytics
	{
		public static void StartWithAppKeyAndChannelId(string appKey, string channelId)
		{
		}

		public static void SetLogEnabled(bool value)
		{
		}
	}
}
