// Stand-in for Unity Ads (UnityEngine.Advertisements): it reaches no ad network and plays no video; Show
// prints the call and reports the video as finished.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		internal static bool initialized;

		public static bool isSupported => true;

		public static void Initialize(string appId)
		{
			Console.WriteLine("ads: unity initialize " + appId);
			initialized = true;
		}

		public static bool IsReady() => initialized;

		public static void Show(string placementId, ShowOptions options)
		{
			Console.WriteLine("ads: unity show video");
			options.resultCallback(ShowResult.Finished);
		}
	}
}
