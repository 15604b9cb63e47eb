/*
 * Plays a one-shot audio clip chosen by an enum value, always at this object's position. One
 * method covers player sounds and the other covers enemy sounds, each mapping a value to a clip
 * assigned in the inspector. Other scripts find this component once and call these methods,
 * usually only when the PlayerPrefs key "sound" is 0.
 */
using UnityEngine;

public class HandleSound : MonoBehaviour {

	public AudioClip PlayerDie;
	public AudioClip PlayerFire;
	public AudioClip PlayerJumpt;
	public AudioClip PlayerBoom;
	public AudioClip EnemyDie;
	public AudioClip EnemyDie1;
	public AudioClip EnemyDie2;
	public AudioClip EnemyBoom;
	public AudioClip EnemyFire;
	public AudioClip EnenyRocket;
	public AudioClip EnemyTankNo;

	/// <summary>
	/// The sound is placed at this HandleSound object's position, not the caller's. A value with no
	/// case plays nothing.
	/// </summary>
	public void ControllPlayer(SoundPlayer s)
	{
		switch (s) {
		case SoundPlayer.Die:
			AudioSource.PlayClipAtPoint(PlayerDie , this.transform.position);
			break;
		case SoundPlayer.NemBom:
			AudioSource.PlayClipAtPoint(PlayerBoom , this.transform.position);
			break;
		case SoundPlayer.Fire:
			AudioSource.PlayClipAtPoint(PlayerFire , this.transform.position);
			break;
		case SoundPlayer.Jumpt:
			AudioSource.PlayClipAtPoint(PlayerJumpt , this.transform.position);
			break;
		}
	}
	/// <summary>
	/// Same pattern as ControllPlayer for enemy sounds.
	/// </summary>
	public void ControllEnemy(SoundEnemy s)
	{
		switch (s) {
		case SoundEnemy.Boom:
			AudioSource.PlayClipAtPoint(EnemyBoom , this.transform.position);
			break;
		case SoundEnemy.Die:
			AudioSource.PlayClipAtPoint(EnemyDie , this.transform.position);
			break;
		case SoundEnemy.Die1:
			AudioSource.PlayClipAtPoint(EnemyDie1 , this.transform.position);
			break;
		case SoundEnemy.Die2:
			AudioSource.PlayClipAtPoint(EnemyDie2 , this.transform.position);
			break;
		case SoundEnemy.Fire:
			AudioSource.PlayClipAtPoint(EnemyFire , this.transform.position);
			break;
		case SoundEnemy.Rocket:
			AudioSource.PlayClipAtPoint(EnenyRocket , this.transform.position);
			break;
		case SoundEnemy.TankNo:
			AudioSource.PlayClipAtPoint(EnemyTankNo , this.transform.position);
			break;
		}
	}
}
