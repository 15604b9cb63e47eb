/*
 * Runs the start-screen Play button. On the first scene load in the process, it also starts Unity
 * Ads, analytics and the SDK. The button pulses through ScaleBe and ScaleTo until clicked. The
 * click stops the pulse and runs start, which drops and fades the rate button, this button and the
 * sound button in turn. Midway through, it sets ReadyPlayer.run to set the character going. When
 * the SDKFinishedExcuteListener event fires, HandleSDKFinishedExcute tracks an app view and loads
 * a banner ad. Escape calls the SDK's exitApp.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SDK.Api;
using System;
using UnityEngine.Advertisements;

public class btnplay : MonoBehaviour
{
	public GameObject rate;
	public GameObject sound;
	bool scale;
	public AudioClip press;

	GAControl gaControl;
	/// <summary>
	/// Static, so the controller created on the first load stays in place for later loads of this
	/// scene, where Update still uses it.
	/// </summary>
	static SDKControl sdkControl = null;
	static BannerAdControl bannerAdControl;
	/// <summary>
	/// Static and raised only once, so the setup block runs on the first Start in the process and
	/// is skipped on every later scene load.
	/// </summary>
	static int countPlay;

	// Use this for initialization
	void Start()
	{
		scale = true;
		ScaleBe();
		if (countPlay == 0)
		{
			if(Advertisement.isSupported)
			{
				Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
			}

			gaControl = new GAControl();
			sdkControl = new SDKControl();
			// The handlers are attached before startSDK, so events raised during startup already
			// reach them.
			sdkControl.SDKFinishedListener += new EventHandler<EventArgs>(HandleSDKFinished);
			sdkControl.SDKFinishedExcuteListener += new EventHandler<EventArgs>(HandleSDKFinishedExcute);
			sdkControl.SDKErrorListener += new EventHandler<EventArgs>(HandleSDKError);
			sdkControl.startSDK();
			countPlay++;
		}
	}

	void ScaleBe()
	{
		if (scale)
		{
			iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.9f, "y", 0.9f, "time", 1, "easetype", iTween.EaseType.linear, "onComplete", "ScaleTo"));
			iTween.ColorTo(gameObject, new Color(1, 1, 1, 0.8f), 1);
		}
	}
	void ScaleTo()
	{
		if (scale)
		{
			iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1, "easetype", iTween.EaseType.linear, "onComplete", "ScaleBe"));
			iTween.ColorTo(gameObject, new Color(1, 1, 1, 1), 1);
		}
	}

	// Update is called once per frame
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Relies on the static sdkControl from the first Start, because later Starts do not
			// create one.
			sdkControl.exitApp();
		}
	}

	void OnMouseDown()
	{
		if (PlayerPrefs.GetInt("sound") == 0)
		{
			AudioSource.PlayClipAtPoint(press, transform.position);
		}
		// With scale false, ScaleBe and ScaleTo stop chaining new tweens, and the button is
		// snapped back to full size.
		scale = false;
		transform.localScale = new Vector3(1, 1, 1);
		StartCoroutine("start");
	}
	IEnumerator start()
	{
		// Each button dips to y -0.6, then 0.3 s later falls to -1.3 while fading to alpha 0. The
		// staggered waits start rate at 0 s, this button at 0.4 s and sound at 0.8 s.
		iTween.MoveTo(rate.gameObject, iTween.Hash("y", -0.6f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(rate.gameObject, iTween.Hash("y", -1.3f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.ColorTo(rate.gameObject, new Color(1, 1, 1, 0f), 0.5f);
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(this.gameObject, iTween.Hash("y", -0.6f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.3f);
		// Set at 0.7 s (0.3 + 0.1 + 0.3), just as the Play button begins to fall; ReadyPlayer
		// reads and clears it next frame.
		ReadyPlayer.run = true;
		iTween.MoveTo(this.gameObject, iTween.Hash("y", -1.3f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.ColorTo(gameObject, new Color(1, 1, 1, 0f), 0.5f);
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(sound.gameObject, iTween.Hash("y", -0.6f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(sound.gameObject, iTween.Hash("y", -1.3f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.ColorTo(sound.gameObject, new Color(1, 1, 1, 0f), 0.5f);
		yield return new WaitForSeconds(0.1f);
	}
	/// <summary>
	/// fadeRate, fadePlay and fadeSound each repeat one button's final drop-and-fade step from
	/// start on its own.
	/// </summary>
	void fadeRate()
	{
		iTween.MoveTo(rate.gameObject, iTween.Hash("y", -1.3f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.ColorTo(rate.gameObject, new Color(1, 1, 1, 0f), 0.5f);
	}
	void fadePlay()
	{
		iTween.MoveTo(this.gameObject, iTween.Hash("y", -1.3f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.ColorTo(gameObject, new Color(1, 1, 1, 0f), 0.5f);
	}
	void fadeSound()
	{
		iTween.MoveTo(sound.gameObject, iTween.Hash("y", -1.3f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.ColorTo(sound.gameObject, new Color(1, 1, 1, 0f), 0.5f);
	}
	public void HandleSDKFinished(object sender, EventArgs args)
	{
	}

	public void HandleSDKFinishedExcute(object sender, EventArgs args)
	{
		// The banner controller is kept in a static field, so it outlives this scene instance.
		gaControl.trackAppView ();
		bannerAdControl = new BannerAdControl ();
		bannerAdControl.setBannerAdListener ();
		bannerAdControl.loadBannerAd ();
	}

	public void HandleSDKError(object sender, EventArgs args)
	{
	}
	public void HandleLBActivityResult(object sender, LBListenerEventAgr args)
	{

	}
}
