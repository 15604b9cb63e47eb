/*
 * Builds each scene's objects in code. Game's constructor calls Prefabs once and hands Build to
 * Engine, which calls it on every load after clearing the old roots. Obj is the base helper, and
 * the others wrap it to hide an object, make a top label, name a clip, map animator states to
 * methods or lay the ground. Each scene method then fills its scripts' Inspector fields with the
 * objects it just made, so they are set before any Start runs in the next frame step.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	/// <summary>
	/// Builds the scenes and prefabs as Unity loads them from the scene files: which scripts sit on which
	/// objects, tags, layers and the Inspector references. Placeholders carry no art.
	/// </summary>
	public static class Scenes
	{
		/// <summary>
		/// A null parent makes the object a root, which is what Engine walks to find active
		/// objects; otherwise x and y are local to the parent. For example, a child at (0, 0.3)
		/// under an unrotated body at (0, -2) sits at world y -1.7. Because parts comes after
		/// parent and tag, callers must pass both before any type.
		/// </summary>
		static GameObject Obj(string name, float x, float y, GameObject parent = null, string tag = "Untagged", params Type[] parts)
		{
			GameObject g = new GameObject(name) { tag = tag };
			if (parent == null)
				Engine.roots.Add(g);
			else
				g.transform.SetParent(parent.transform);
			g.transform.localPosition = new Vector3(x, y, 0);
			foreach (Type part in parts)
				g.AddComponent(part);
			return g;
		}

		/// <summary>
		/// A hidden object hides its children too, since activeInHierarchy checks each parent. They
		/// then get no Start or Update, and Game's commands can't find them by name.
		/// </summary>
		static GameObject Hidden(GameObject g)
		{
			g.SetActive(false);
			return g;
		}

		static Text Label(string name, float x) => Obj(name, x, 4.5f, null, "Untagged", typeof(Text)).GetComponent<Text>();

		static AudioClip Clip(string name) => new AudioClip { name = name };

		/// <summary>
		/// The animator's clip events: pairs of state and the method it calls.
		/// </summary>
		static void Events(GameObject g, params string[] pairs)
		{
			// pairs needs an even count, state then method, or pairs[i + 1] throws. The object
			// must already carry an Animator. A later pair for the same state replaces the earlier
			// one.
			for (int i = 0; i < pairs.Length; i += 2)
				g.GetComponent<Animator>().events[pairs[i]] = pairs[i + 1];
		}

		static GameObject Ground()
		{
			// The box is 400 wide and 1 high around y -3, so its top is at -2.5. An OverlapCircle
			// finds it only if the mask includes bit 1 << 13.
			GameObject ground = Obj("ground", 0, -3, null, "ground", typeof(BoxCollider2D));
			ground.layer = 13;
			ground.GetComponent<BoxCollider2D>().size = new Vector2(400, 1);
			return ground;
		}

		public static void Prefabs()
		{
			foreach (var (name, tag, parts) in new[] {
				("Bom", "Untagged", new[] { typeof(SpriteRenderer), typeof(Rigidbody2D) }),
				("lux", "Untagged", new[] { typeof(Rigidbody2D), typeof(LuuDanPlayer) }),
				("No2", "Untagged", new Type[0]),
				("ChayChem", "enemy", new[] { typeof(BoxCollider2D) }) })
			{
				// Prefabs go into Engine.prefabs, not roots, so they stay out of the scene and
				// survive each Load. Resources.Load returns them, and Instantiate adds clones as
				// roots.
				GameObject g = new GameObject(name) { tag = tag };
				Array.ForEach(parts, p => g.AddComponent(p));
				Engine.prefabs[name] = g;
			}
		}

		public static void Build(string scene)
		{
			// The camera comes first in every scene and is tagged MainCamera so Camera.main, which
			// Game's visibility check uses, finds it. An unknown scene name gets only the camera.
			Obj("Main Camera", 0, 0, null, "MainCamera", typeof(Camera)).transform.localPosition = new Vector3(0, 0, -10);
			if (scene == "StartGame")
				StartGame();
			else if (scene == "Play1")
				Play1();
			else if (scene == "Play2")
				Play2();
		}

		static void StartGame()
		{
			GameObject rate = Obj("rate", -2.5f, 0, null, "Untagged", typeof(SpriteRenderer), typeof(btnRate2));
			rate.GetComponent<btnRate2>().press = Clip("press");
			btnSound sound = Obj("sound", 2.5f, 0, null, "Untagged", typeof(SpriteRenderer), typeof(btnSound)).GetComponent<btnSound>();
			sound.SoundOn = new Sprite { name = "SoundOn" };
			sound.SoundOff = new Sprite { name = "SoundOff" };
			sound.press = Clip("press");
			btnplay play = Obj("play", 0, 0, null, "Untagged", typeof(SpriteRenderer), typeof(btnplay)).GetComponent<btnplay>();
			play.rate = rate;
			play.sound = sound.gameObject;
			play.press = Clip("press");
			GameObject hero = Obj("hero", -3, -2.1f, null, "Untagged", typeof(ReadyPlayer), typeof(Animator), typeof(SpriteRenderer));
			Events(hero, "LetGo", "letgo", "NhanhCmnl", "Nhanhcmnl");
			for (int i = 0; i < 4; i++)
				Obj("bubble" + i, 0.5f, 1, hero, "Untagged", typeof(SpriteRenderer));
			GameObject chaser = Obj("chaser", 6, -2, null, "Untagged", typeof(mainPlayer));
			Obj("chaserHead", 0, 0.3f, chaser, "Untagged", typeof(Animator));
			Obj("chaserFoot", 0, -0.3f, chaser, "Untagged", typeof(Animator));
		}

		static void Play1()
		{
			HandleSound sounds = Obj("HandleSound", 0, 0, null, "Untagged", typeof(HandleSound)).GetComponent<HandleSound>();
			// Each public AudioClip field of HandleSound gets a clip named after the field, so a
			// field added there is filled with no change here.
			foreach (FieldInfo clip in typeof(HandleSound).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
				clip.SetValue(sounds, Clip(clip.Name));
			Ground();
			GameObject body = Obj("Player", 0, -2, null, "Player", typeof(Player), typeof(Animator), typeof(SpriteRenderer), typeof(Rigidbody2D), typeof(BoxCollider2D));
			// The animator starts disabled and holds no state until it is enabled. The disabled
			// sprite keeps Player out of Game's visibility tracking and out of Look's sprite and
			// alpha output.
			body.GetComponent<Animator>().enabled = false;
			Events(body, "idle", "NhapNhay");
			body.GetComponent<SpriteRenderer>().enabled = false;
			body.GetComponent<BoxCollider2D>().size = new Vector2(0.4f, 0.7f);
			body.GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.06f);
			Events(Obj("head", 0, 0.3f, body, "Untagged", typeof(Animator), typeof(SpriteRenderer), typeof(HeadPlayer)), "BanLenTren", "BangChiu");
			Obj("foot", 0, -0.3f, body, "Untagged", typeof(Animator), typeof(SpriteRenderer));
			// The probe sits 0.6 below the body, at world y -2.6, inside the ground box that spans
			// -3.5 to -2.5.
			Obj("probe", 0, -0.6f, body);
			Player player = body.GetComponent<Player>();
			player.Dan = Label("Dan", -6);
			player.Mang = Label("Mang", -4);
			player.Boom = Label("Boom", -2);
			player.pnal = Obj("pnal", 0, -4);
			player.icon = Obj("icon", 6, 4.5f);
			player.logo = Obj("logo", 0, 2);
			player.watchAds = Hidden(Obj("watchAds", 0, 0, null, "Untagged", typeof(SpriteRenderer)));
			player.enemy = Obj("enemies", 0, 0);
			Obj("soldier", 5, -2, player.enemy, "enemy", typeof(BoxCollider2D));
			player.gOver = Hidden(Obj("gOver", 0, 0));
			// replay, home and rateGO are children of the hidden gOver, and each one's field
			// points at its own object.
			btnReplay replay = Obj("replay", -2, -1, player.gOver, "Untagged", typeof(SpriteRenderer), typeof(btnReplay)).GetComponent<btnReplay>();
			replay.to = replay.gameObject;
			btnHome home = Obj("home", 0, -1, player.gOver, "Untagged", typeof(SpriteRenderer), typeof(btnHome)).GetComponent<btnHome>();
			home.hoho = home.gameObject;
			btnRate rateGO = Obj("rateGO", 2, -1, player.gOver, "Untagged", typeof(SpriteRenderer), typeof(btnRate)).GetComponent<btnRate>();
			rateGO.hoho = rateGO.gameObject;
			PauseGame pause = Obj("pause", 7, 4.5f, null, "Untagged", typeof(PauseGame)).GetComponent<PauseGame>();
			pause.btn = pause.gameObject;
			pause.Pau = Hidden(Obj("Pau", 0, 0));
			btnResume resume = Obj("resume", 0, 1, pause.Pau, "Untagged", typeof(SpriteRenderer), typeof(btnResume)).GetComponent<btnResume>();
			resume.Pau = pause.Pau;
			resume.btn = pause.btn;
			Obj("home1", 0, 0, pause.Pau, "Untagged", typeof(Home1));
			Obj("rate1", 0, -1, pause.Pau, "Untagged", typeof(rate1));
			Obj("end", 50, -2, null, "Untagged", typeof(BoxCollider2D), typeof(NextLevel));
			Obj("gate", 60, -2, null, "Untagged", typeof(BoxCollider2D), typeof(ChangeScene));
			Obj("tank", 10, -2, null, "tank", typeof(BoxCollider2D));
			Obj("enemyBullet", 3, -1.7f, null, "DanDich", typeof(BoxCollider2D));
			Obj("spawn", 20, -2, null, "spawn", typeof(BoxCollider2D));
			Obj("test", 0, 3, null, "Untagged", typeof(test));
		}

		static void Play2()
		{
			Ground();
			// Play2 uses controll in place of Player and keeps its animator enabled. It has no
			// head, foot or probe, and its soldier is a root rather than a child of an enemies
			// object.
			GameObject body = Obj("Player", 0, -2, null, "Player", typeof(controll), typeof(Animator), typeof(SpriteRenderer), typeof(Rigidbody2D), typeof(BoxCollider2D));
			Events(body, "ThaoDu", "NhayXong", "TrungDan", "HoiSinh");
			controll player = body.GetComponent<controll>();
			player.Dan = Label("Dan", -6);
			player.Mang = Label("Mang", -4);
			player.gOver = Hidden(Obj("gOver", 0, 0));
			player.pnal = Obj("pnal", 0, -4);
			Obj("soldier", 5, -2, null, "enemy", typeof(BoxCollider2D));
			Obj("enemyBullet", 3, -1.7f, null, "DanDich", typeof(BoxCollider2D));
			Obj("spawn", 20, -2, null, "spawn", typeof(BoxCollider2D));
		}
	}
}
