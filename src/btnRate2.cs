/*
 * A rate button with a click sound and a shorter wobble than btnRate. A click plays press when the
 * sound preference is on, then wobbles through the XoayTrai and XoayPhai chain. After 0.1 s the
 * chain is stopped and the rotation zeroed, and 0.5 s later the store page URL opens.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class btnRate2 : MonoBehaviour
{

	/// <summary>
	/// Not set in Start, so it begins at the C# default of false, which allows the first wobble.
	/// </summary>
	bool stop;
	public AudioClip press;
	// Use this for initialization
	void Start()
	{

	}
	void XoayTrai()
	{
		if (!stop)
		{
			iTween.RotateTo(this.gameObject, iTween.Hash("z", 10, "time", 0.05f, "easetype", iTween.EaseType.linear, "onComplete", "XoayPhai"));
		}
	}
	void XoayPhai()
	{
		if (!stop)
		{
			iTween.RotateTo(this.gameObject, iTween.Hash("z", -10, "time", 0.05f, "easetype", iTween.EaseType.linear, "onComplete", "XoayTrai"));
		}
	}
	IEnumerator home()
	{
		yield return new WaitForSeconds(0.1f);
		stop = true;
		transform.localEulerAngles = new Vector3(0, 0, 0);
		yield return new WaitForSeconds(0.5f);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.minigame");
	}
	void OnMouseDown()
	{
		// btnSound stores 0 for sound on and 1 for off, and a missing key also reads as 0.
		if (PlayerPrefs.GetInt("sound") == 0)
		{
			AudioSource.PlayClipAtPoint(press, transform.position);
		}
		XoayTrai();
		StartCoroutine("home");
	}
}
