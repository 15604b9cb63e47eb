// Stand-in for the Android SDK plugin that implements the SDK.Common clients: it reaches no ad network,
// analytics or store. Each call is printed ("ads: ...", "ga: ...", "sdk: ...") and the listener is
// called back at once.
using System;
using System.Collections.Generic;
using SDK.Common;
using UnityEngine;

namespace SDK.Android {
	class AndroidIntertitialAdClient : IntertitialAdClient
	{
		IAdListener listener;
		HashSet<string> loaded = new HashSet<string>();

		public AndroidIntertitialAdClient(IAdListener listener)
		{
			this.listener = listener;
		}

		public void setAdListener()
		{
			Console.WriteLine("ads: setAdListener");
		}

		public bool loadAndShow(string param)
		{
			loadAd(param);
			showAd(param);
			return true;
		}

		public bool loadAndShowWithoutActivity(string param)
		{
			return loadAndShow(param);
		}

		public void loadAd(string param)
		{
			Console.WriteLine("ads: loadAd " + param);
			loaded.Add(param);
		}

		public void loadAdWithoutActivity(string param)
		{
			loadAd(param);
		}

		/// <summary>
		/// A loaded placement opens, is dismissed and is spent; one not loaded fails.
		/// </summary>
		public void showAd(string param)
		{
			Console.WriteLine("ads: showAd " + param);
			if (loaded.Remove(param)) {
				listener.OnOpendListener("interstitial", param);
				listener.OnDismissListener("interstitial", param);
			} else {
				Console.WriteLine("ads: failed " + param + ": not loaded");
				listener.OnFailedListener("interstitial", param, "not loaded");
			}
		}

		public void showTest(string str)
		{
			Console.WriteLine(str);
		}
	}

	class AndroidBannerAdClient : BannerAdClient
	{
		IBannerAdListener listener;

		public AndroidBannerAdClient(IBannerAdListener listener)
		{
			this.listener = listener;
		}

		public void setBannerAdListener()
		{
			Console.WriteLine("ads: setBannerAdListener");
		}

		public void loadBannerAd()
		{
			Console.WriteLine("ads: loadBannerAd");
			showBannerAd();
			listener.OnLoadedListener();
		}

		public void showBannerAd()
		{
			Console.WriteLine("ads: showBannerAd");
		}

		public void hideBannerAd()
		{
			Console.WriteLine("ads: hideBannerAd");
		}

		public void destroyBannerAd()
		{
			Console.WriteLine("ads: destroyBannerAd");
		}

		public void showTest(string str)
		{
			Console.WriteLine(str);
		}
	}

	class AndroidSDKClient : SDKClient
	{
		ISDKListener listener;

		public AndroidSDKClient(ISDKListener listener)
		{
			this.listener = listener;
		}

		public void startSDK()
		{
			Console.WriteLine("sdk: startSDK");
			listener.OnFinishedListener();
			listener.OnFinishedExcuteListener();
		}

		public void exitApp()
		{
			Console.WriteLine("sdk: exitApp");
			Application.Quit();
		}

		public void showTest(string str)
		{
			Console.WriteLine(str);
		}

		public void onResumeDA()
		{
			Console.WriteLine("sdk: onResumeDA");
			listener.OnResume();
		}
	}

	class AndroidGAClient : GAClient
	{
		/// <summary>
		/// The app id of the store links.
		/// </summary>
		public static string packageName = "com.example.minigame";

		public void trackAppView()
		{
			Console.WriteLine("ga: trackAppView");
		}

		public void trackScreenView(string screenName)
		{
			Console.WriteLine("ga: trackScreenView " + screenName);
		}

		public void trackEvent(string screenName, string category, string action, string label)
		{
			Console.WriteLine("ga: trackEvent " + screenName + " | " + category + " | " + action + " | " + label);
		}

		public string getPackageName()
		{
			return packageName;
		}
	}
}
