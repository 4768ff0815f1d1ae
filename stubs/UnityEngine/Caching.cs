// Stand-in for Unity's UnityEngine.Caching (the download cache; nothing is cached here).
namespace UnityEngine
{
	public static class Caching
	{
		public static bool IsVersionCached(string url, int version)
		{
			return false;
		}
	}
}
