/*
 * Spawns the "Bom" resource as a projectile from this object, sent left or right by the object's y
 * rotation, or straight up. BumChiu and BangChiu each delay a shot by 0.1 s. Player calls BumChiu
 * when it fires forward. A fire sound plays through HandleSound only when PlayerPrefs "sound" is
 * 0.
 */
using UnityEngine;

public class HeadPlayer : MonoBehaviour {
	HandleSound hd;
	void Start()
	{
		hd = FindObjectOfType (typeof(HandleSound)) as HandleSound;
	}
	void fire()
	{
		GameObject bullet = (GameObject)Instantiate (Resources.Load ("Bom"), this.transform.position, Quaternion.identity);

		// Uses exact angle matches. A y of 0 sends the bullet left at 8 units/s from 0.15 left and
		// 0.5 up, and 180 sends it right. Any other angle leaves it unmoved at the spawn point.
		if (this.transform.eulerAngles.y == 0) {
			bullet.transform.rotation = new Quaternion (0, 180f, 0, 0);
			bullet.transform.position = new Vector3 (this.transform.position.x - 0.15f, this.transform.position.y + 0.5f, 0.0f);
			bullet.GetComponent<Rigidbody2D>().velocity = Vector2.left * 8f;
		} else if (this.transform.eulerAngles.y == 180) {

			bullet.GetComponent<Rigidbody2D> ().velocity = Vector2.right * 8f;
			bullet.transform.position = new Vector3 (this.transform.position.x + 0.15f, this.transform.position.y + 0.5f, 0.0f);
		}
		if (PlayerPrefs.GetInt ("sound") == 0) {
			hd.ControllPlayer (SoundPlayer.Fire);
		}
	}
	public void BumChiu()
	{
		// Invoke looks the method up by name, so renaming fire silently stops the shot.
		Invoke ("fire", 0.1f);
	}
	void BangChiu()
	{
		Invoke ("FireUp", 0.1f);
	}
	void FireUp()
	{
		// Spawns 0.15 right and 1.75 up, turned 90° about z so the sprite points upward.
		GameObject bullet = (GameObject)Instantiate (Resources.Load ("Bom"), new Vector3(this.transform.position.x + 0.15f, this.transform.position.y + 1.75f,this.transform.position.z), Quaternion.identity);
		bullet.transform.eulerAngles = new Vector3 (0, 0, 90);
		bullet.GetComponent<Rigidbody2D> ().velocity = Vector2.up * 8f;
		if (PlayerPrefs.GetInt ("sound") == 0) {
			hd.ControllPlayer (SoundPlayer.Fire);
		}
	}
	void NemBoom()
	{
		Instantiate (Resources.Load ("lux"), new Vector3 (this.transform.position.x-0.3f, this.transform.position.y + 0.8f, 0), Quaternion.identity);
	}
}
