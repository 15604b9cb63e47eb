/*
 * Start begins a pulse that repeats for the life of the object. BeVao shrinks the button to 0.9
 * and fades it to alpha 0.8 over 1 s, then ToRa restores scale 1 and alpha 1, and each calls the
 * other on completion. scale is never cleared here, so the pulse only ends when the scene changes.
 * A click stretches to to 1.4 wide over 0.5 s and then loads Play1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class btnReplay : MonoBehaviour
{
	bool scale;
	public GameObject to;
	// Use this for initialization
	void Start()
	{
		scale = true;
		BeVao();
	}

	// Update is called once per frame
	void Update()
	{

	}
	void BeVao()
	{
		if (scale)
		{
			iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0.9f, "y", 0.9f, "time", 1, "easetype", iTween.EaseType.linear, "onComplete", "ToRa"));
			iTween.ColorTo(gameObject, new Color(1, 1, 1, 0.8f), 1);
		}
	}
	void ToRa()
	{
		if (scale)
		{
			iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1, "easetype", iTween.EaseType.linear, "onComplete", "BeVao"));
			iTween.ColorTo(gameObject, new Color(1, 1, 1, 1), 1);
		}
	}
	void OnMouseDown()
	{
		StartCoroutine("WaitLoadScene");
	}
	IEnumerator WaitLoadScene()
	{
		iTween.ScaleTo(to.gameObject, iTween.Hash("x", 1.4f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Play1");
	}
}
