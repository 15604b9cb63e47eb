/*
 * Contract to start the SDK, exit the app, resume, and run a test call.
 */
using UnityEngine;

namespace SDK.Common {
	interface SDKClient
	{
		void startSDK();
	
		void exitApp();

		void showTest(string str);

		void onResumeDA();
	}
}
