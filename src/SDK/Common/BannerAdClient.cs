/*
 * Contract for a banner ad client: set listener, load, show, hide, destroy.
 */
using UnityEngine;

namespace SDK.Common {
	interface BannerAdClient
	{
		void setBannerAdListener();
		
		void loadBannerAd();
		
		void showBannerAd();

		void hideBannerAd();

		void destroyBannerAd();

		void showTest(string str);
	}
}
