/*
 * Contract for interstitial ads: load and show in one call, or load and show separately, each
 * keyed by a parameter string.
 */
using UnityEngine;

namespace SDK.Common {
	interface IntertitialAdClient
	{
		void setAdListener();

		/// <summary>
		/// Returns a bool, unlike the separate load and show calls.
		/// </summary>
		bool loadAndShow(string param);

		bool loadAndShowWithoutActivity(string param);

		void loadAd(string param);

		void loadAdWithoutActivity(string param);

		void showAd(string param);

		void showTest(string str);
	}
}
