/*
 * Callbacks for an ad opening, failing or being dismissed, each given an ad type and a parameter
 * string.
 */
using UnityEngine;

namespace SDK.Common {
	interface IAdListener
	{
		 void OnOpendListener(string adsType,string param);
		
		 /// <summary>
		 /// The failure callback also gets an error string.
		 /// </summary>
		 void OnFailedListener(string adsType,string param , string error);
		
		 void OnDismissListener(string adsType,string param);

	}
}
