// Stand-in for Unity Ads' UnityEngine.Advertisements.Advertisement: an ad is always ready and
// reported as watched to the end; nothing is shown.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isInitialized
		{
			get { return true; }
		}

		public static void Initialize(string appId, bool testMode = false)
		{
		}

		public static bool IsReady(string placementId = null)
		{
			return true;
		}

		public static void Show(string placementId = null, ShowOptions options = null)
		{
			Debug.Log("Advertisement.Show " + placementId);
			if (options != null && options.resultCallback != null)
				options.resultCallback(ShowResult.Finished);
		}
	}
}
