using SDK.Common;
using SDK.Android;

namespace SDK.Api {
	/// <summary>
	/// Loads the banner ad through its client; the banner's callbacks need no answer from the game.
	/// </summary>
	public class BannerAdControl : IBannerAdListener
	{
		BannerAdClient client;

		public BannerAdControl()
		{
			client = new AndroidBannerAdClient(this);
		}

		public void setBannerAdListener()
		{
			client.setBannerAdListener();
		}

		public void loadBannerAd()
		{
			client.loadBannerAd();
		}

		public void OnOpendListener()
		{
		}

		public void OnFailedListener(string error)
		{
		}

		public void OnDismissListener()
		{
		}

		public void OnLoadedListener()
		{
		}
	}
}
