// Stand-in for Unity Ads' UnityEngine.Advertisements.ShowOptions.
using System;

namespace UnityEngine.Advertisements
{
	public class ShowOptions
	{
		public string gamerSid { get; set; }
		public Action<ShowResult> resultCallback { get; set; }
	}
}
