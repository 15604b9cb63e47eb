/*
 * Does the same as btnHome's wobble: XoayTrai and XoayPhai chain through onComplete until stop is
 * set. After 0.5 s home stops the wobble, resets the rotation and stretches hoho to 1.4 wide.
 * Another 0.5 s later it opens the store page URL rather than loading a scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class btnRate : MonoBehaviour
{

    public GameObject hoho;
    /// <summary>
    /// Once home sets it, it is never cleared, so later clicks skip the wobble but still run home.
    /// </summary>
    bool stop;
    // Use this for initialization
    void Start()
    {
        stop = false;
    }

    // Update is called once per frame
    void Update()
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
		yield return new WaitForSeconds(0.5f);
		stop = true;
		transform.localEulerAngles = new Vector3(0, 0, 0);
		iTween.ScaleTo(hoho, new Vector3(1.4f, 1, 1), 0.5f);
		yield return new WaitForSeconds(0.5f);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.minigame");
	}
    /// <summary>
    /// The wobble starts first so that it has 0.5 s to run before home stops it.
    /// </summary>
    void OnMouseDown()
    {
        XoayTrai();
        StartCoroutine("home");
    }
}
