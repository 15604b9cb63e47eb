using System;

namespace SDK.Api {
	/// <summary>
	/// Carries the placement (param) of the interstitial ad that called back.
	/// </summary>
	public class AdListenerEventAgr : EventArgs
	{
		public string param;
	}
}
