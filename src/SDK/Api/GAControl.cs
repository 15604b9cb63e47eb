/*
 * Forwards analytics calls to an AndroidGAClient made in the constructor. Each method passes its
 * arguments straight through, and getPackageName returns the client's answer.
 */
using SDK.Common;
using SDK.Android;

namespace SDK.Api {
	/// <summary>
	/// Sends analytics hits through the GA client.
	/// </summary>
	public class GAControl
	{
		GAClient client;

		public GAControl()
		{
			client = new AndroidGAClient();
		}

		public void trackAppView()
		{
			client.trackAppView();
		}

		public void trackEvent(string screenName, string category, string action, string label)
		{
			client.trackEvent(screenName, category, action, label);
		}

		public string getPackageName()
		{
			return client.getPackageName();
		}
	}
}
