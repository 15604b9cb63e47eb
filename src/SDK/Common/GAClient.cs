/*
 * Declares tracking of app views, screen views and events, plus a package-name getter.
 */
using UnityEngine;

namespace SDK.Common {
	interface GAClient
	{
		void trackAppView();
		
		void trackScreenView(string screenName);

		void trackEvent(string screenName, string category, string action, string label);

		string getPackageName();
	}
}
