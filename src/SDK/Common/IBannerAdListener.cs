/*
 * Banner ad callbacks for opened, failed with an error, dismissed and loaded.
 */
using UnityEngine;

namespace SDK.Common {
	interface IBannerAdListener
	{
		void OnOpendListener();
		
		void OnFailedListener(string error);
		
		void OnDismissListener();
		
		void OnLoadedListener();
	}
}
