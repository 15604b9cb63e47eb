/*
 * Gives itself to the client as listener, and the client's callbacks return through the listener
 * methods. Those methods raise the matching event with empty arguments, which no subscriber skips.
 */
using System;
using SDK.Common;
using SDK.Android;

namespace SDK.Api {
	/// <summary>
	/// Starts and exits the SDK through its client, and raises the SDK's callbacks as events.
	/// </summary>
	public class SDKControl : ISDKListener
	{
		SDKClient client;

		public event EventHandler<EventArgs> SDKFinishedListener;
		public event EventHandler<EventArgs> SDKFinishedExcuteListener;
		public event EventHandler<EventArgs> SDKErrorListener;

		public SDKControl()
		{
			client = new AndroidSDKClient(this);
		}

		public void startSDK()
		{
			client.startSDK();
		}

		public void exitApp()
		{
			client.exitApp();
		}

		public void OnFinishedListener()
		{
			SDKFinishedListener?.Invoke(this, EventArgs.Empty);
		}

		public void OnFinishedExcuteListener()
		{
			SDKFinishedExcuteListener?.Invoke(this, EventArgs.Empty);
		}

		public void OnErrorListener()
		{
			SDKErrorListener?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Raises no event, so a resume callback from the client reaches no handler.
		/// </summary>
		public void OnResume()
		{
		}
	}
}
