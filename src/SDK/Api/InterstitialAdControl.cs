/*
 * Passes itself to the client as the listener, so the client's callbacks come back through the
 * three listener methods. Those methods re-raise each callback as an event that carries only the
 * placement; adsType and error are dropped.
 */
using System;
using SDK.Common;
using SDK.Android;

namespace SDK.Api {
	/// <summary>
	/// Loads and shows interstitial ads by placement, and raises the ad's callbacks as events.
	/// </summary>
	public class InterstitialAdControl : IAdListener
	{
		IntertitialAdClient client;

		public event EventHandler<AdListenerEventAgr> AdOpened;
		public event EventHandler<AdListenerEventAgr> AdFailed;
		public event EventHandler<AdListenerEventAgr> AdDismissed;

		public InterstitialAdControl()
		{
			client = new AndroidIntertitialAdClient(this);
		}

		public void setAdListener()
		{
			client.setAdListener();
		}

		public void loadAd(string param)
		{
			client.loadAd(param);
		}

		public void showAd(string param)
		{
			client.showAd(param);
		}

		public void OnOpendListener(string adsType, string param)
		{
			// With no subscriber the event is skipped. A handler added after the client calls back
			// misses that callback.
			AdOpened?.Invoke(this, new AdListenerEventAgr { param = param });
		}

		public void OnFailedListener(string adsType, string param, string error)
		{
			AdFailed?.Invoke(this, new AdListenerEventAgr { param = param });
		}

		public void OnDismissListener(string adsType, string param)
		{
			AdDismissed?.Invoke(this, new AdListenerEventAgr { param = param });
		}
	}
}
