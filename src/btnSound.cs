/*
 * Toggles the sound preference under PlayerPrefs key "sound", where 0 means on and 1 means off.
 * The preference flips at once on click while the button wobbles. After 0.5 s, Bat or Tat sets
 * stop and swaps the sprite to match. The press clip is played by this and other buttons only when
 * the value is 0.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class btnSound : MonoBehaviour
{
	public Sprite SoundOn;
	public Sprite SoundOff;
	bool stop;
	public AudioClip press;
	// Use this for initialization
	void Start()
	{
		stop = false;
		// GetInt returns 0 for a missing key, so a fresh install shows SoundOn; any value other
		// than 1 also shows SoundOn.
		if (PlayerPrefs.GetInt("sound") == 0)
		{
			GetComponent<SpriteRenderer>().sprite = SoundOn;
		}
		else if (PlayerPrefs.GetInt("sound") == 1)
		{
			GetComponent<SpriteRenderer>().sprite = SoundOff;
		}
		else
		{
			GetComponent<SpriteRenderer>().sprite = SoundOn;
		}
	}

	// Update is called once per frame
	void Update()
	{
		// While stop is true, zeroing the angles each frame overrides the last rotation tween as
		// it finishes.
		if (stop)
		{
			transform.localEulerAngles = new Vector3(0, 0, 0);
		}
	}

	void OnMouseDown()
	{
		// This is checked before the flip below, so the click is heard when turning sound off but
		// not when turning it on.
		if (PlayerPrefs.GetInt("sound") == 0)
		{
			AudioSource.PlayClipAtPoint(press, transform.position);
		}
		// Clears stop so a click after an earlier toggle can wobble again.
		stop = false;
		if (PlayerPrefs.GetInt("sound") == 0)
		{
			XoayTrai();
			StartCoroutine("Bat");
			// Bat runs here and shows SoundOff 0.5 s later, matching the stored value of 1.
			PlayerPrefs.SetInt("sound", 1);
		} // Tắt sound
		else
		{
			XoayTrai();
			StartCoroutine("Tat");
			PlayerPrefs.SetInt("sound", 0);
		}
	}

	IEnumerator Bat()
	{
		yield return new WaitForSeconds(0.5f);
		stop = true;
		GetComponent<SpriteRenderer>().sprite = SoundOff;
	}
	IEnumerator Tat()
	{
		yield return new WaitForSeconds(0.5f);
		stop = true;
		GetComponent<SpriteRenderer>().sprite = SoundOn;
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
}
