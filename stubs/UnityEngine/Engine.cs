// Stand-in for the Unity engine's player loop and services: the scene, the frame step the example calls,
// time, keys, scene loading, prefabs, saved settings, the log and the 2D overlap test. Output is printed
// a line each ("log:", "sound:", "scene:", "url:", "quit").
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Advertisements;

namespace UnityEngine
{
	/// <summary>
	/// The loaded scene and the frame step. The example registers the scene builder and the prefabs, gives
	/// input and contacts, and calls Step for each frame of 0.02 s.
	/// </summary>
	public static class Engine
	{
		public const float frame = 0.02f;
		public static List<GameObject> roots = new List<GameObject>();
		public static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		public static Action<string> build;
		public static HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		public static bool quit;
		internal static string next;
		internal static List<Object> destroyed = new List<Object>();
		static double clock;
		static List<(double due, MonoBehaviour owner, Action run)> timers = new List<(double, MonoBehaviour, Action)>();
		static List<(GameObject a, GameObject b, bool trigger)> contacts = new List<(GameObject, GameObject, bool)>();

		public static IEnumerable<GameObject> All() => roots.ToList().SelectMany(Tree);

		static IEnumerable<GameObject> Tree(GameObject g) => new[] { g }.Concat(g.transform.children.SelectMany(t => Tree(t.gameObject)));

		public static List<GameObject> Active() => All().Where(g => g.activeInHierarchy).ToList();

		/// <summary>
		/// A new run of the application: no scene, no saved settings, time running.
		/// </summary>
		public static void Reset()
		{
			Load(null);
			PlayerPrefs.values.Clear();
			held.Clear(); down.Clear(); up.Clear();
			Time.timeScale = 1;
			Advertisement.initialized = quit = false;
		}

		/// <summary>
		/// The scene's objects go, and the example builds the scene of that name.
		/// </summary>
		public static void Load(string scene)
		{
			roots.ForEach(Gone);
			roots.Clear();
			timers.Clear();
			contacts.Clear();
			destroyed.Clear();
			next = null;
			if (scene == null)
				return;
			Console.WriteLine("scene: " + scene);
			build(scene);
		}

		static void Gone(GameObject g)
		{
			g.destroyed = true;
			g.transform.children.ForEach(t => Gone(t.gameObject));
		}

		/// <summary>
		/// A collision (trigger false) or trigger contact begins ("Enter") or ends ("Exit"); both sides get
		/// the message, and "Stay" follows each step while it lasts.
		/// </summary>
		public static void Contact(GameObject a, GameObject b, bool trigger, string phase)
		{
			if (phase == "Enter")
				contacts.Add((a, b, trigger));
			else
				contacts.RemoveAll(c => c.trigger == trigger && (c.a == a && c.b == b || c.a == b && c.b == a));
			Send(a, b, trigger, phase);
			Send(b, a, trigger, phase);
		}

		static void Send(GameObject to, GameObject other, bool trigger, string phase)
		{
			if (trigger)
				to.SendMessage("OnTrigger" + phase + "2D", other.GetComponent<Collider2D>());
			else
				to.SendMessage("OnCollision" + phase + "2D", new Collision2D { gameObject = other });
		}

		static List<MonoBehaviour> Scripts() => Active().SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();

		/// <summary>
		/// One frame: Start for scripts not yet started, FixedUpdate, contacts that stay, Update, the waits
		/// and invokes that are due, then the end of the frame.
		/// </summary>
		public static void Step()
		{
			Time.deltaTime = frame * Time.timeScale;
			clock += Time.deltaTime;
			foreach (MonoBehaviour b in Scripts().Where(b => !b.started))
			{
				b.started = true;
				b.Call("Start");
			}
			Scripts().ForEach(b => b.Call("FixedUpdate"));
			foreach (var c in contacts.ToList())
				Send(c.a, c.b, c.trigger, "Stay");
			Scripts().ForEach(b => b.Call("Update"));
			foreach (var t in timers.Where(t => t.due <= clock + 1e-4).ToList())
			{
				timers.Remove(t);
				if (!t.owner.gameObject.destroyed)
					t.run();
			}
			foreach (Object o in destroyed.ToList())
			{
				if (o is Component c)
					c.gameObject.components.Remove(c);
				else if (o is GameObject g && !g.destroyed)
				{
					Gone(g);
					if (g.transform.parent == null)
						roots.Remove(g);
					else
						g.transform.parent.children.Remove(g.transform);
				}
			}
			destroyed.Clear();
			contacts.RemoveAll(c => c.a.destroyed || c.b.destroyed);
			down.Clear();
			up.Clear();
			if (next != null)
				Load(next);
		}

		internal static void Schedule(MonoBehaviour owner, float seconds, Action run) => timers.Add((clock + seconds, owner, run));

		/// <summary>
		/// Runs a coroutine to its next yield; a WaitForSeconds waits on scaled time, anything else a frame.
		/// </summary>
		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				Schedule(owner, (routine.Current as WaitForSeconds)?.seconds ?? 0, () => Resume(owner, routine));
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode { A, F, Space, Escape }

	public static class Input
	{
		public static bool GetKey(KeyCode key) => Engine.held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => Engine.down.Contains(key);
		public static bool GetKeyUp(KeyCode key) => Engine.up.Contains(key);
	}

	public static class Application
	{
		/// <summary>
		/// Loads the scene at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name) => Engine.next = name;

		public static void OpenURL(string url) => Console.WriteLine("url: " + url);

		public static void Quit()
		{
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}

	public static class Resources
	{
		public static Object Load(string path) => Engine.prefabs[path];
	}

	/// <summary>
	/// Kept for the run of the application; a key never set reads 0.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) => values.TryGetValue(key, out int v) ? v : 0;
		public static void SetInt(string key, int value) => values[key] = value;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine("log: " + message);
	}

	public static class Physics2D
	{
		/// <summary>
		/// The first active box collider on the mask's layers that holds the circle.
		/// </summary>
		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) =>
			Engine.Active().Where(g => (layerMask & 1 << g.layer) != 0).SelectMany(g => g.components)
				.OfType<BoxCollider2D>().FirstOrDefault(b => b.enabled && b.Holds(point, radius));
	}
}
