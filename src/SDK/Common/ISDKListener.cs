/*
 * Declares four parameterless callbacks: two finish notices, an error notice and resume.
 */
using UnityEngine;

namespace SDK.Common {
	interface ISDKListener
	{
		void OnFinishedListener();
		void OnFinishedExcuteListener();
		void OnErrorListener();
		void OnResume();
	}
}
