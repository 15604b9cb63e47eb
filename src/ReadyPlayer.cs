/*
 * Drives the start-screen character. btnplay sets the static run flag, and the next Update plays
 * LetGo, shrinks child 0 to half size and clears the flag. While motion is set, Update holds y at
 * -2.1 and moves the character right at speed units per second. The letgo and Nhanhcmnl coroutines
 * step through children 0 to 3 and set mainPlayer.speed, which makes the mainPlayer object scroll
 * left. Once the character leaves the view, Play1 loads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ReadyPlayer : MonoBehaviour
{
	/// <summary>
	/// This is a one-shot trigger: btnplay sets it, and the next Update acts on it and clears it.
	/// </summary>
	public static bool run;
	Animator anim;
	bool motion;
	float speed;
	// Use this for initialization
	void Start()
	{
		// Static fields survive scene loads, so the flag is cleared on each start to stop a stale
		// true from firing LetGo at once.
		run = false;
		anim = GetComponent<Animator>();
		motion = false;
		speed = 3;
	}

	// Update is called once per frame
	void Update()
	{
		if (motion)
		{
			// Pins the character to a fixed ground height while it runs, whatever height it had
			// before.
			transform.position = new Vector3(transform.position.x, -2.1f, transform.position.z);
			anim.Play("Run");
			transform.Translate(Vector3.right * speed * Time.deltaTime);
		}
		if (run)
		{
			anim.Play("LetGo");
			iTween.ScaleTo(transform.GetChild(0).gameObject, new Vector3(0.5f, 0.5f, 1), 0.2f);
			run = false;
		}
	}

	IEnumerator letgo()
	{
		transform.GetChild(0).gameObject.SetActive(false);
		motion = true;
		// mainPlayer.speed is static, so this slows the scroll of every mainPlayer object to 0.8
		// units per second.
		mainPlayer.speed = 0.8f;
		yield return new WaitForSeconds(1f);
		motion = false;
		transform.position = new Vector3(transform.position.x, transform.position.y + 0.2f, 0);
		anim.Play("NhanhCmnl");
	}
	/// <summary>
	/// Fires once the renderer is no longer seen by any camera, e.g. after running off screen.
	/// </summary>
	void OnBecameInvisible()
	{
		Application.LoadLevel("Play1");
	}
	/// <summary>
	/// Timeline: child 1 for 1 s, child 2 for 1 s, scroll speed 7, IDLE at 2.5 s, child 3 for 1 s,
	/// then running at speed 5 from 3.5 s.
	/// </summary>
	IEnumerator Nhanhcmnl()
	{
		iTween.ScaleTo(transform.GetChild(1).gameObject, new Vector3(0.5f, 0.5f, 1), 0.2f);
		yield return new WaitForSeconds(1);
		transform.GetChild(1).gameObject.SetActive(false);
		iTween.ScaleTo(transform.GetChild(2).gameObject, new Vector3(0.5f, 0.5f, 1), 0.2f);
		yield return new WaitForSeconds(1);
		transform.GetChild(2).gameObject.SetActive(false);
		// At exactly 7, mainPlayer also raises its children's animator speed to 2.
		mainPlayer.speed = 7f;
		yield return new WaitForSeconds(0.5f);
		anim.Play("IDLE");
		iTween.ScaleTo(transform.GetChild(3).gameObject, new Vector3(0.5f, 0.5f, 1), 0.2f);
		yield return new WaitForSeconds(1);
		transform.GetChild(3).gameObject.SetActive(false);
		motion = true;
		speed = 5;
	}
}
