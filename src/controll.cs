/*
 * Controls the level's player: movement, jumping, shooting or melee, lives and the respawn blink.
 * On-screen buttons call left, right, DesLeft, DesRight, oneShot and oneJumpt to set flags. Update
 * reads these flags each frame along with the F, A and Space keys. Update ignores input until
 * NhayXong clears NhayDu, and also while isDie is set. Ground collisions track whether the player
 * may jump, enemy triggers turn shots into melee, and DanDich triggers cost a life. HoiSinh drops
 * the player back in and sets newSpawn, so the next landing starts JustSpawn, which blinks for 3.2
 * s before hits count again.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class controll : MonoBehaviour
{
	Animator anim;
	/// <summary>
	/// True while the player is touching a ground-tagged object. A jump needs it, and moving plays
	/// Run only when it is set.
	/// </summary>
	bool isJumpt;
	/// <summary>
	/// stt is true while a direction or fire button is held, and it stops the release branches in
	/// Update from forcing IDE.
	/// </summary>
	bool moveleft, moveright, jumpt, fire, stt;
	/// <summary>
	/// True while overlapping an enemy trigger; oneShot then plays ChemDao instead of firing.
	/// </summary>
	bool chem;
	/// <summary>
	/// Ammo starts at 50. Each fire from oneShot spends one, and oneShot does not fire at 0.
	/// </summary>
	int slDan;
	/// <summary>
	/// Lives start at 3 and drop by one on each DanDich hit; the field is static so it can be read
	/// from outside.
	/// </summary>
	public static int slMang;
	int slBoom;
	public Text Dan;
	public Text Mang;
	public GameObject gOver;
	public GameObject pnal;
	/// <summary>
	/// Set by a hit and cleared by HoiSinh; while it is true, Update and oneShot ignore input.
	/// </summary>
	public static bool isDie;
	/// <summary>
	/// Starts true, so input is off until NhayXong runs; until then each ground landing plays
	/// ThaoDu.
	/// </summary>
	bool NhayDu = true;
	/// <summary>
	/// okChem gates the DanDich and spawn triggers: HoiSinh clears it and the end of JustSpawn
	/// restores it. newSpawn marks a pending first landing after respawn.
	/// </summary>
	bool okChem = true, newSpawn;
	void Start()
	{
		anim = GetComponent<Animator>();
		isJumpt = false;
		moveleft = moveright = jumpt = fire = stt = false;
		chem = false;
		slDan = 50;
		slMang = 3;
		Dan.text = "x" + slDan;
		Mang.text = "x" + slMang;
		isDie = false;
	}

	// Update is called once per frame
	void Update()
	{
		if (!NhayDu && !isDie)
		{
			if (Input.GetKey(KeyCode.F) || moveright)
			{
				// Faces right. The left branch turns the player 180 degrees about y, so the same
				// Translate along local right then moves it left.
				transform.rotation = new Quaternion(0, 0, 0, 0);
				transform.Translate(Vector3.right * 3 * Time.deltaTime);
				if (isJumpt)
				{
					anim.Play("Run");
				}
				else
				{
					anim.Play("IDE");
				}
			}
			else if (Input.GetKeyUp(KeyCode.F) || moveright == false)
			{
				if (!stt)
				{
					anim.Play("IDE");
				}
			}
			if (Input.GetKey(KeyCode.A) || moveleft)
			{
				transform.rotation = new Quaternion(0, 180, 0, 0);
				// Left movement halts 6.4 units left of the main camera's x; e.g. with the camera
				// at 10, the player stops at 3.6.
				if (transform.position.x > Camera.main.transform.position.x - 6.4f)
				{
					transform.Translate(Vector3.right * 3 * Time.deltaTime);
				}
				if (isJumpt)
				{
					anim.Play("Run");
				}
				else
				{
					anim.Play("IDE");
				}
			}
			else if (Input.GetKeyUp(KeyCode.A) || moveleft == false)
			{
				// The F check keeps the release of A from forcing IDE while the player is still
				// walking right with the key.
				if (!stt && !Input.GetKey(KeyCode.F))
				{
					anim.Play("IDE");
				}
			}
			// This path creates a Bom from Resources 1 unit ahead and 0.5 up, moving at 5 units/s,
			// and it does not check or spend slDan.
			if (fire)
			{
				anim.Play("Fire");
				GameObject bullet = (GameObject)Instantiate(Resources.Load("Bom"), transform.position, Quaternion.identity);
				// Facing comes from eulerAngles.y: at 0 the bullet goes right, at 180 it goes
				// left, and at any other angle it keeps the spawn position with no set velocity.
				if (transform.eulerAngles.y == 0)
				{
					bullet.transform.position = new Vector3(transform.position.x + 1, transform.position.y + 0.5f, 0);
					bullet.GetComponent<Rigidbody2D>().velocity = Vector2.right * 5;
				}
				else if (transform.eulerAngles.y == 180)
				{
					bullet.transform.rotation = new Quaternion(0, 180, 0, 0);
					bullet.GetComponent<Rigidbody2D>().velocity = Vector2.left * 5;
					bullet.transform.position = new Vector3(transform.position.x - 1, transform.position.y + 0.5f, 0);
				}
			}
			if (Input.GetKeyDown(KeyCode.Space) || jumpt)
			{
				if (isJumpt)
				{
					// Setting velocity to (0, 5) replaces the current velocity, including any
					// horizontal part.
					GetComponent<Rigidbody2D>().velocity = Vector2.up * 5;
				}
			}
		}
	}
	void NhayXong()
	{
		NhayDu = false;
	}
	/// <summary>
	/// After HoiSinh sets newSpawn, the first landing starts the blink and invulnerability run once,
	/// then clears the flag.
	/// </summary>
	void OnCollisionEnter2D(Collision2D coli)
	{
		if (coli.gameObject.tag == "ground")
		{
			// While NhayDu is still true, each ground landing replays ThaoDu.
			if (NhayDu)
				anim.Play("ThaoDu");
			if (newSpawn)
			{
				newSpawn = false;
				StartCoroutine("JustSpawn");
			}
		}
	}
	/// <summary>
	/// Exit clears isJumpt and Stay sets it again, so leaving one ground collider while standing on
	/// another is corrected on the next physics step.
	/// </summary>
	void OnCollisionExit2D(Collision2D coli)
	{
		if (coli.gameObject.tag == "ground")
		{
			isJumpt = false;
		}
	}
	void OnCollisionStay2D(Collision2D coli)
	{
		if (coli.gameObject.tag == "ground")
		{
			isJumpt = true;
		}
	}
	void OnTriggerStay2D(Collider2D coli)
	{
		// Stay rather than Enter sets chem again on every physics step while the enemy overlaps.
		if (coli.gameObject.tag == "enemy")
		{
			chem = true;
		}
	}
	void OnTriggerExit2D(Collider2D coli)
	{
		if (coli.gameObject.tag == "enemy")
		{
			chem = false;
		}
	}
	void OnTriggerEnter2D(Collider2D coli)
	{
		// From HoiSinh until JustSpawn finishes, both hits and spawn triggers are ignored.
		if (okChem)
		{
			if (coli.gameObject.tag == "DanDich")
			{
				// Each hit costs a life and sets isDie, which freezes input. Example: from 3
				// lives, the third hit reaches 0, which shows gOver and hides pnal.
				slMang--;
				Debug.Log(slMang);
				Mang.text = "x" + slMang;
				isDie = true;
				anim.Play("TrungDan");
				if (slMang == 0)
				{
					gOver.gameObject.SetActive(true);
					pnal.gameObject.SetActive(false);
				}
			}
			else if (coli.gameObject.tag == "spawn")
			{
				// Creates a ChayChem from Resources 13 units left of the player at the same
				// height.
				Instantiate(Resources.Load("ChayChem"), new Vector2(transform.position.x - 13, transform.position.y), Quaternion.identity);
			}
		}
	}
	public void left()
	{
		moveleft = true;
		stt = true;
	}
	/// <summary>
	/// Releasing either direction clears stt, even if the other direction button is still held.
	/// </summary>
	public void DesLeft()
	{
		moveleft = false;
		stt = false;
	}
	public void right()
	{
		moveright = true;
		stt = true;
	}
	public void DesRight()
	{
		moveright = false;
		stt = false;
	}
	/// <summary>
	/// Fires only with no enemy in reach, ammo left and isDie false; e.g. 50 becomes 49 and the
	/// label shows x49. Next to an enemy it plays ChemDao and spends nothing.
	/// </summary>
	public void oneShot()
	{
		stt = true;
		if (!chem && slDan > 0 && !isDie)
		{
			slDan--;
			Dan.text = "x" + slDan;
			anim.Play("Fire");
			GameObject bullet = (GameObject)Instantiate(Resources.Load("Bom"), transform.position, Quaternion.identity);
			if (transform.eulerAngles.y == 0)
			{
				bullet.transform.position = new Vector3(transform.position.x + 1, transform.position.y + 0.5f, 0);
				bullet.GetComponent<Rigidbody2D>().velocity = Vector2.right * 5;
			}
			else if (transform.eulerAngles.y == 180)
			{
				bullet.transform.rotation = new Quaternion(0, 180, 0, 0);
				bullet.GetComponent<Rigidbody2D>().velocity = Vector2.left * 5;
				bullet.transform.position = new Vector3(transform.position.x - 1, transform.position.y + 0.5f, 0);
			}
		}
		else if (chem && !isDie)
		{
			anim.Play("ChemDao");
		}
	}
	// ham nhay
	public void oneJumpt()
	{
		if (isJumpt)
		{
			GetComponent<Rigidbody2D>().velocity = Vector2.up * 5;
		}
	}

	/// <summary>
	/// Blinks three times 0.1 s apart, then moves the player 10 units up and makes the rigidbody
	/// non-kinematic so it falls. Clearing okChem and setting newSpawn makes the next ground
	/// landing start JustSpawn.
	/// </summary>
	IEnumerator HoiSinh()
	{
		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.8f);
		yield return new WaitForSeconds(0.1f);
		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
		yield return new WaitForSeconds(0.1f);
		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.8f);
		yield return new WaitForSeconds(0.1f);
		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
		// Example: with slMang at 0 the player moves to x + 15, y + 10; otherwise only y rises by
		// 10.
		int posx = (slMang == 0) ? 15 : 0;
		transform.position = new Vector3(transform.position.x + posx, transform.position.y + 10, transform.position.z);
		anim.Play("IDE");
		isDie = false;
		GetComponent<Rigidbody2D>().isKinematic = false;
		okChem = false;
		newSpawn = true;
	}
	/// <summary>
	/// Eight alpha 0.8/1 blink cycles, 16 waits of 0.2 s or 3.2 s in all, before okChem lets hits
	/// count again.
	/// </summary>
	IEnumerator JustSpawn()
	{
		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.8f);
		yield return new WaitForSeconds(0.2f);
		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
		yield return new WaitForSeconds(0.2f);
		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.8f);
		yield return new WaitForSeconds(0.2f);
		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
		yield return new WaitForSeconds(0.2f);
		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.8f);
		yield return new WaitForSeconds(0.2f);
		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
		yield return new WaitForSeconds(0.2f);
		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.8f);
		yield return new WaitForSeconds(0.2f);
		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
		yield return new WaitForSeconds(0.2f);
		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.8f);
		yield return new WaitForSeconds(0.2f);
		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
		yield return new WaitForSeconds(0.2f);
		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.8f);
		yield return new WaitForSeconds(0.2f);
		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
		yield return new WaitForSeconds(0.2f);
		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.8f);
		yield return new WaitForSeconds(0.2f);
		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
		yield return new WaitForSeconds(0.2f);
		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.8f);
		yield return new WaitForSeconds(0.2f);
		GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
		yield return new WaitForSeconds(0.2f);
		okChem = true;
	}
}
