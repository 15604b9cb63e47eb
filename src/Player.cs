using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using SDK.Api;
/// <summary>
/// Drives the two-part sprite: the head child (0) and foot child (1) animate separately from
/// sttHead and sttFoot; child 2 is the ground probe.
/// </summary>
public class Player : MonoBehaviour {

    // tao Animator cac kieu hanh dong co the cua nv
	Animator head;
	Animator foot;
    // tao object the hien ca mot thanh phan hinh anh cua nv
    GameObject Dau;
	GameObject Chan;
    // tao kieu hanh dong co the cua nv head luu cac hanh dong cua hnh anh dau, foot luu hanh dong phan than duoi, 
	int sttHead;
	int sttFoot;
    // tao cac bien luu gia tri, hanh dong co the cua nv 
    // vi du nhu fire dung de xac dinh nhan vat co ban hay khong
    // nem de xac dien xem nhan vat co nem boom k
    // ngoi de xac dinh xem nv co ngoi k
    // direcUp de xac dinh nhan vat bi chem
    // isdie xac dien nhan vat chet
	bool fire;
	bool nem;
	/// <summary>
	/// Static, so other scripts read the aim-up state; it is reset in Start to avoid carrying over
	/// from a previous scene.
	/// </summary>
	public static bool direcUp;
	bool isJumpt;
	GameObject checkGround;
	bool isNgoi;
	float speed;
	bool Chem;
	bool isDie;
	bool okChem;
	/// <summary>
	/// Lives are static for outside access; Start resets them to 4 on each scene load.
	/// </summary>
	public static int slMang;
	int slDan;
	int slBoom;
    //text hien thi so dan boom mang
	public Text Dan;
	public Text Mang;
	public Text Boom;
	public GameObject gOver;
	public GameObject pnal;
	public GameObject icon;
    bool stt = true;
	HandleSound hd;
	HeadPlayer hp;
	public GameObject watchAds;
	public GameObject logo;
	private InterstitialAdControl interAdControl;
	private GAControl gaControl;
	private bool isShowBackToMenu;
    // khoi tao gia tri khi bat dau
    // tim gameobject la con trong 1 gameobject cha
    // khoi tao HieuUngAm và HieuUngNguoi 
    // quang cao
	void Start () 
	{
        Dau = transform.GetChild(0).gameObject;
        Chan = transform.GetChild(1).gameObject;
		checkGround = this.transform.GetChild (2).gameObject;
		head = this.transform.GetChild (0).GetComponent<Animator>();
		foot = this.transform.GetChild (1).GetComponent<Animator>();	
		direcUp = false;
		isNgoi = false;
		Chem = false;
		isDie = false;
		okChem = true;
		slMang = 4;
		Mang.text = "x"+slMang;
		slDan = 1;
		// slDan is 1 and shown as "--", standing for unlimited ammo; it is never decremented.
		Dan.text = "--";
		slBoom = 30;
		Boom.text = "x"+slBoom;
		hd = FindObjectOfType (typeof(HandleSound)) as HandleSound;
		hp = FindObjectOfType (typeof(HeadPlayer)) as HeadPlayer;
		interAdControl = new InterstitialAdControl();
		gaControl = new GAControl();
		interAdControl.setAdListener();
		interAdControl.AdOpened += HandleAdOpened;
		interAdControl.AdFailed += HandleAdFailed;
		interAdControl.AdDismissed += HandleAdDismissed;
		// Both ad placements are loaded up front so they can show at once on game over or Escape.
		interAdControl.loadAd("game_over");
		interAdControl.loadAd("exit_game");

	}

    // xu ly cac khi nhan vat chay, nhay, ban dan
    // khi nhan vat qua roi ve check point
    // khi so mang nv <=0 thi hien thi watch ads
	void Update () 
    {
		// isShowBackToMenu stops a second exit ad on repeat presses; it is never cleared.
		if (Input.GetKeyDown (KeyCode.Escape) && !isDie && !isShowBackToMenu) {
			interAdControl.showAd("exit_game");
			isShowBackToMenu = true;
			Time.timeScale = 1;
			gaControl.trackEvent("Detail Screen", "Screen Follow", "Detail to Main", gaControl.getPackageName());
		}
		if (!isDie) {
            // cac dia diem tren dong kiem soat hanh dong ban dan, nhat cua nv
			transform.Translate (Vector3.left * speed * Time.deltaTime);
			// Head state codes: 0 idle, 1 run, 2 crouch, 3 jump, 4 and 9 fire, 5 aim up, 6 melee,
			// 7 throw, 8 shoot up, 10 crouch fire.
			switch (sttHead) {
			case 0:
				head.Play ("DungIm");
				break;
			case 1:
				head.Play ("CamSungChay");
				break;
			case 2:
				head.Play ("NgoiIm");
				break;
			case 3:
				head.Play ("Nhay");
				break;
			case 4:
				head.Play ("fire");
				break;
			case 5:
				head.Play ("GioSungLenTren");
				break;
			case 6:
				head.Play ("DapChao");
				break;
			case 7:
				head.Play ("NemBoom");
				break;
			case 8:
				head.Play ("BanLenTren");
				break;
			case 9:
				head.Play ("fire");
				break;
			case 10:
				head.Play ("FireSit");
				break;
			}

			// Foot state codes: 0 idle, 1 run, 2 crouch, 3 jump, 4 crouch fire.
			switch (sttFoot) {

			case 0:
				foot.Play ("IDLE");
				break;
			case 1:
				foot.Play ("Chay");
				break;
			case 2:
				foot.Play ("Ngoi");
				break;
			case 3:
				foot.Play ("Nhay");
				break;
			case 4:
				foot.Play ("NgoiBan");
				break;
			}
		}

        // tro ve man hinh menu
		if(Input.GetKeyDown(KeyCode.Escape) && !isShowBackToMenu)
		{
			Time.timeScale = 1;
			Application.LoadLevel ("StartGame");
		}
		// kiem tra vi tri nhan vat trong man hinh
		if (this.transform.position.x < Camera.main.transform.position.x - 6.3f) {
			this.transform.position = new Vector3 (Camera.main.transform.position.x - 6.3f, this.transform.position.y, 0);
		}
		if(Input.GetKeyDown(KeyCode.Space))
		{
			PlayerFire ();

		}
        // khi ro xuong vi tri spawn giam mang di 1.
        // hoi sinh nhan vat 
		if(this.transform.position.y < Camera.main.transform.position.y - 5)
		{
			slMang--;

			Mang.text = "x"+slMang;
			if(slMang > 0)
			{
				
				this.transform.position = new Vector3 (this.transform.position.x+2, this.transform.position.y + 10, this.transform.position.z);
			}
			// Blinks even on the last life so the sprite state matches a normal respawn.
			StartCoroutine ("JustSpawn");
		}
		// khi so mang cua nhan vat cua nguoi choi bang 0 hien thi watch video
		if (slMang <= 0 && !isShowGameOver) {
			interAdControl.showAd("game_over");
			isShowGameOver = true;
			this.transform.position = new Vector3 (this.transform.position.x, this.transform.position.y + 10, 0);
			this.GetComponent<Rigidbody2D> ().isKinematic = true;
			// Only the first game over offers the rewarded video; after one watch the logo sits
			// higher instead.
			if (countwatch == 0) {
				watchAds.SetActive (true);
				StartCoroutine ("to");
				logo.transform.position = new Vector3(this.transform.position.x,0.6f,0);
			} else {
				logo.transform.position = new Vector3(this.transform.position.x,1.6f,0);
			}
			enemy.SetActive (false);
		}
	}
	public void HandleAdOpened(object sender, AdListenerEventAgr args)
	{
		
	}
	/// <summary>
	/// A failed exit ad still goes to the menu and a failed game-over ad still shows the panel, so
	/// play never stalls on the ad.
	/// </summary>
	public void HandleAdFailed(object sender, AdListenerEventAgr args)
	{if (args.param == "exit_game") {
			Application.LoadLevel ("StartGame");

		} else if(args.param == "game_over") {
			gOver.gameObject.SetActive(true);
			pnal.gameObject.SetActive (false);
			icon.gameObject.SetActive (false);
		}
	}
	public void HandleAdDismissed(object sender, AdListenerEventAgr args)
	{
		if (args.param == "exit_game") {
			Application.LoadLevel ("StartGame");
		} else if(args.param == "game_over") {
			
			gOver.gameObject.SetActive(true);
			pnal.gameObject.SetActive (false);
			icon.gameObject.SetActive (false);
		}
	}

    // tao hieu ung cho nut watch ads thu nho 0.9 trong 1s roi phong to -> 1 trong 1s nhap nhay lien tuc
	IEnumerator to()
	{
		iTween.ScaleTo (watchAds.gameObject,iTween.Hash("x",0.9f,"y",0.9f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.ColorTo(watchAds.gameObject,new Color(1f,1f,1f,0.8f),1f);
		yield return new WaitForSeconds (1f);
		iTween.ScaleTo (watchAds.gameObject,iTween.Hash("x",1f,"y",1f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.ColorTo(watchAds.gameObject,new Color(1f,1f,1f,1f),1f);
		yield return new WaitForSeconds (1f);
		StartCoroutine ("to");
	}
	// kiem tra vi tri nhan vat voi mat dat
	// neu tren khong chay anim nhay
	void FixedUpdate()
	{
		
		// A zero-radius circle on layer 13 tests only the probe point; no hit means airborne.
		// isJumpt true means grounded, so it gates jumping.
		if (Physics2D.OverlapCircle (checkGround.transform.position, 0f, 1 << 13) == null) {
			if (!fire && !nem && !isJumpt) {
				sttHead = 3;
				sttFoot = 3;
			}
			isJumpt = false;
			// Set while airborne so the next ground contact resets the animation to idle once.
			first = true;
		} else {
			
			isJumpt = true;
		}
	}
	void DungIm()
	{

		head.Play ("DungIm");
		foot.Play ("IDLE");
	}

    // chay coroutine
	IEnumerator idle()
	{

		yield return new WaitForSeconds (0.05f);
		fire = false;
		// Sets the idle pose after a shot: aim up if held, crouch overrides both.
		sttHead = direcUp == true ? 5 : 0;
		sttHead = isNgoi == true ? 2 : sttHead;
		sttFoot = isNgoi == true ? 2 : sttFoot;
	}

	IEnumerator NemBoomXong()
	{
		yield return new WaitForSeconds (0.1f);
		sttHead = 0;
		nem = false;
	}
	IEnumerator DapChaoXong()
	{
		sttHead = 6;
		yield return new WaitForSeconds (1f);
		sttHead = 1;
	}
	bool first = true;
	bool tiepdat;
	void OnCollisionEnter2D(Collision2D coli)
	{
		// tiepdat keeps running after landing if a move button is still held.
		if(coli.gameObject.tag == "ground")
		{
			if(first)
			{
				sttHead = sttFoot = 0;
				first = false;
			}
			if(tiepdat)
			{
				sttHead = sttFoot = 1;
			}
			// While blinking after a hit, each ground touch restarts JustSpawn, extending the
			// invulnerability.
			if(!okChem)
			{
				StartCoroutine ("JustSpawn");
			}
		}
	}
    // kiem tra va chem
	void OnTriggerStay2D(Collider2D coli)
	{
		if(coli.gameObject.tag == "enemy")
		{
			Chem = true;
		}
	}
	void OnTriggerExit2D(Collider2D coli)
	{
		if(coli.gameObject.tag == "enemy")
		{
			Chem = false;
		}
	}

	/// <summary>
	/// okChem is the hit guard: one enemy bullet costs a life, then further hits are ignored until
	/// JustSpawn ends.
	/// </summary>
	void OnTriggerEnter2D(Collider2D coli)
	{
		if(coli.gameObject.tag == "DanDich")
		{
			if(okChem)
			{
			isDie = true;
			okChem = false;
			slMang--;
			Mang.text = "x"+slMang;
			Dau.gameObject.SetActive (false);
			Chan.gameObject.SetActive (false);
			// On death the split head and foot are hidden and the root Animator plays the
			// single-sprite death.
			GetComponent<Animator> ().enabled = true;
			GetComponent<Animator> ().Play ("idle");
			GetComponent<SpriteRenderer> ().enabled = true;
			if (PlayerPrefs.GetInt ("sound") == 0) {
				hd.ControllPlayer(SoundPlayer.Die);
			}
		}
		}
		else if(coli.gameObject.tag == "spawn")	    
		{
			// Hitting a spawn trigger creates a "ChayChem" 13 units behind the player, off screen.
			Instantiate (Resources.Load("ChayChem"), new Vector2(transform.position.x-13, transform.position.y), Quaternion.identity);
		}
	}
    // hien quang cao
	bool isShowGameOver;
	public void OpenAds()
	{
		// Only the result string "Finished" rewards; skipped or failed videos change nothing.
		if (Advertisement.isSupported && Advertisement.IsReady())
		{
			ShowOptions options = new ShowOptions();
			options.resultCallback = (result) =>
			{
				if (result.ToString() == "Finished")
				{
					countwatch++;
					
					enemy.SetActive(true);
					watchAds.SetActive(false);
					isShowGameOver = false;
					gOver.gameObject.SetActive(false);
					pnal.gameObject.SetActive (true);
					icon.gameObject.SetActive (true);
					this.GetComponent<Rigidbody2D> ().isKinematic = false;
					// The reward revives with exactly 1 life, and the counter text drops the "x"
					// prefix.
					slMang = 1;
					Mang.text = string.Empty + slMang;
					StartCoroutine ("NhapNhay");
				}

			};
			Advertisement.Show(null, options);
		}
	}
	int countwatch;
	public void CloseAds()
	{
		Time.timeScale = 1;
		countwatch++;

		watchAds.gameObject.SetActive (false);
		
	}    
	public GameObject enemy;
    // cac chuc nang move
	public void MoveLeft()
	{
		// Quaternion (0,0,0,0) is not normalised; Unity treats it as facing left, y 0, which
		// NemBoom and HeadPlayer test.
		this.transform.localRotation = new Quaternion (0, 0, 0, 0);
		speed = 3f;
		// Run animation only when grounded, so steering mid-air keeps the jump pose.
		if (isJumpt) {
			if (!fire) {
				sttHead = 1;
			}
			sttFoot = 1;
		}
		tiepdat = true;
	}
	public void StopMoveLeft()
	{
		speed = 0f;
		if (isJumpt) {
				sttHead = sttFoot = 0;
		}
		tiepdat = false;
	}
	public void MoveRight()
	{
		this.transform.localRotation = new Quaternion (0, 180, 0, 0);
		speed = 3f;
		if (isJumpt) {
			if (!fire) {
				sttHead = 1;
			}
			sttFoot = 1;
		}
		tiepdat = true;

	}
	public void StopMoveRight()
	{
		speed = 0f;
		if (isJumpt) {
				sttHead = sttFoot = 0;
		}
		tiepdat = false;
	}
	public void MoveUp()
	{
		direcUp = true;
		if (!fire) {
			sttHead = 5;
		}
	}
	public void StopMoveUp()
	{

		sttHead = 0;
		direcUp = false;
	}
	public void MoveDown()
	{
		if (isJumpt) {
			if (!isNgoi) {
				sttHead = 2;
				isNgoi = true;
			}
			sttFoot = 2;
		}
		// Crouching shrinks the collider from 0.7 to 0.58 tall so low shots pass over.
		this.GetComponent<BoxCollider2D> ().size = new Vector2 (0.4f,0.58f);
		this.GetComponent<BoxCollider2D> ().offset = new Vector2 (0.0f,0f);

	}
	public void StopMoveDown()
	{
		sttFoot = sttHead = 0;
		isNgoi = false;
		this.GetComponent<BoxCollider2D> ().size = new Vector2 (0.4f,0.7f);
		this.GetComponent<BoxCollider2D> ().offset = new Vector2 (0.0f,0.06f);
	}
	public void PlayerFire()
	{
		if (!Chem) {
			// Aiming up gives 8 and crouching 10; only the plain shot 4 spawns a bullet through
			// HeadPlayer.
			sttHead = direcUp == true ? 8 : 4;
			sttHead = isNgoi == true ? 10 : sttHead;
			sttFoot =  isNgoi == true ? 4: sttFoot;
			Debug.Log (sttFoot);
		} else {
			// Touching an enemy turns the shot into a melee with no bullet.
			sttHead = 6;
		}
		fire = true;

		if(sttHead == 4)
		{

			hp.BumChiu ();
		}
	}
	public void StopFire()
	{
		if (!Chem) {
			StartCoroutine ("idle");
		} else {
			StartCoroutine ("DapChaoXong");
		}
	}
	public void PlayerBoom()
	{
		// Throws only while grenades remain; the count starts at 30 and is never refilled.
		if (slBoom > 0) {
			nem = true;
			sttHead = 7;
			slBoom--;
			Boom.text = "x"+slBoom;
			Invoke ("NemBoom", 0.1f);

		}
	}
	public void StopPlayerBoom()
	{
		StartCoroutine ("NemBoomXong");
	}
	public void PlayerJumpt()
	{
		stt = true;
		// Jumps only when grounded and alive; the fixed 9 upward speed replaces the current
		// vertical speed.
		if (isJumpt && !isDie) {
			this.GetComponent<Rigidbody2D> ().velocity = Vector2.up * 9f;
			if (PlayerPrefs.GetInt ("sound") == 0) {
				hd.ControllPlayer (SoundPlayer.Jumpt);
			}
		}
	}

    // chuc nang hieu ung nhap nhay
    // xoa enemy neu het mang va da xem quang cao
    // set lai GameObject ban dau
	IEnumerator NhapNhay()
	{
		this.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 0.8f);
		yield return new WaitForSeconds (0.1f);
		this.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 1f);
		yield return new WaitForSeconds (0.1f);
		this.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 0.8f);
		yield return new WaitForSeconds (0.1f);
		this.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 1f);

		// Until the video offer is watched or closed, the player is lifted 10 up; after it (the
		// revive it rewards included), all enemies are cleared and the player moves 20 ahead.
		if (slMang > 0 && countwatch == 0) {
			transform.position = new Vector3 (this.transform.position.x, this.transform.position.y + 10, this.transform.position.z);
		} else if(countwatch > 0)
		{
			GameObject[] enemies = GameObject.FindGameObjectsWithTag ("enemy");
			for(int i = 0 ; i < enemies.Length ; i++)
			{
				Destroy(enemies[i].gameObject);
			}
			transform.position = new Vector3 (this.transform.position.x+20, this.transform.position.y + 10, this.transform.position.z);
		}
		GetComponent<Animator> ().enabled = false;
		GetComponent<SpriteRenderer> ().enabled = false;
		Dau.gameObject.SetActive (true);
		Chan.gameObject.SetActive (true);
		first = true;
		isDie = false;
	}
    // nhay chop giat 3 lan roi cho phep trung dan lai
	IEnumerator JustSpawn()
	{
		Dau.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 0.8f);
		Chan.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 0.8f);
		yield return new WaitForSeconds (0.3f);
		Dau.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 1f);
		Chan.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 1f);
		yield return new WaitForSeconds (0.3f);
		Dau.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 0.8f);
		Chan.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 0.8f);
		yield return new WaitForSeconds (0.3f);
		Dau.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 1f);
		Chan.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 1f);
		yield return new WaitForSeconds (0.3f);
		Dau.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 0.8f);
		Chan.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 0.8f);
		yield return new WaitForSeconds (0.3f);
		Dau.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 1f);
		Chan.gameObject.GetComponent<SpriteRenderer> ().color = new Color(1, 1, 1, 1f);
		yield return new WaitForSeconds (0.3f);
		okChem = true;
	}

    // cac chuc nang goi nem bomb
	void NemBoom()
	{
		// Grenades spawn 0.3 to the facing side and 0.8 up; other y angles throw nothing.
		if (this.transform.eulerAngles.y == 0) {
			Instantiate (Resources.Load ("lux"), new Vector3 (this.transform.position.x-0.3f, this.transform.position.y + 0.8f, 0), Quaternion.identity);
		} else if (this.transform.eulerAngles.y == 180) {
			Instantiate (Resources.Load ("lux"), new Vector3 (this.transform.position.x+0.3f, this.transform.position.y + 0.8f, 0), Quaternion.identity);
		}
	}
}
