/*
 * Throws a grenade toward the side the "Player"-tagged object faces. It bounces once on ground and
 * explodes on a second ground hit, on colliding with "tank", or on touching an "enemy" trigger.
 * Exploding destroys it, spawns "No2" at its position, and plays a sound if PlayerPrefs "sound" is
 * 0.
 */
using UnityEngine;

public class LuuDanPlayer : MonoBehaviour {

	private int nay;
	private HandleSound hd;
	// Use this for initialization
	void Start () {
		// A y of 180 launches it at (4,6), rightward and up. Any other angle uses (-4,6).
		if(GameObject.FindGameObjectWithTag("Player").transform.eulerAngles.y == 180)
		{
			this.GetComponent<Rigidbody2D> ().velocity = new Vector2 (4,6);
		}
		else{
			this.GetComponent<Rigidbody2D> ().velocity = new Vector2 (-4,6);
		}
		// Counts the ground contacts left. The first contact brings 2 to 1 and only logs, and the
		// second brings it to 0 and explodes.
		nay = 2;
		hd = FindObjectOfType (typeof(HandleSound)) as HandleSound;
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnCollisionEnter2D(Collision2D coli)
	{
		if(coli.gameObject.tag == "ground")
		{
			nay--;
			if(nay == 1)
			{

				Debug.Log (this.transform.position);
			}
			else if(nay == 0)
			{
				Debug.Log (this.transform.position);
				// Destroy takes effect at frame end, so the position read below is still valid.
				Destroy(this.gameObject);
				Instantiate (Resources.Load ("No2"), this.transform.position, Quaternion.identity);
				if (PlayerPrefs.GetInt ("sound") == 0) {
					hd.ControllPlayer (SoundPlayer.NemBom);
				}
			}
		}
		else if(coli.gameObject.tag == "tank")
		{
			
			Destroy(this.gameObject);
			Instantiate (Resources.Load ("No2"), this.transform.position, Quaternion.identity);
			if (PlayerPrefs.GetInt ("sound") == 0) {
				hd.ControllPlayer (SoundPlayer.NemBom);
			}
			
		}
	}
	void OnTriggerEnter2D(Collider2D coli)
	{
		if(coli.gameObject.tag == "enemy")
		{
			Destroy(this.gameObject);
			Instantiate (Resources.Load ("No2"), this.transform.position, Quaternion.identity);
			if (PlayerPrefs.GetInt ("sound") == 0) {
				hd.ControllPlayer (SoundPlayer.NemBom);
			}
			
		}
	}
}
