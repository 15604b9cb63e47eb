/*
 * A click makes the button wobble, with XoayTrai and XoayPhai rotating it to +10 and -10 degrees
 * every 0.05 s, each tween's onComplete starting the other. After 0.5 s home sets stop, which ends
 * the chain. It then zeroes the rotation, stretches hoho to 1.4 wide over 0.5 s and loads
 * StartGame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class btnHome : MonoBehaviour
{
	bool stop;
	public GameObject hoho;
	// Use this for initialization
	void Start()
	{
		stop = false;
	}

	// Update is called once per frame
	void Update()
	{

	}
	void OnMouseDown()
	{
		XoayTrai();
		StartCoroutine("home");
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
		yield return new WaitForSeconds(0.5f);
		// The tween already in flight still completes, but its onComplete no longer starts the
		// next one.
		stop = true;
		transform.localEulerAngles = new Vector3(0, 0, 0);
		iTween.ScaleTo(hoho, new Vector3(1.4f, 1, 1), 0.5f);
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("StartGame");
	}
}
