// Stand-in for the Unity engine's built-in components (colliders, rigidbody, renderer, animator, camera,
// audio, UI text): they hold what the game sets and reads. No physics dynamics, rendering or audio device.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		internal bool Holds(Vector2 point, float radius)
		{
			Vector3 centre = transform.position;
			return Math.Abs(point.x - centre.x - offset.x) <= size.x / 2 + radius
				&& Math.Abs(point.y - centre.y - offset.y) <= size.y / 2 + radius;
		}
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	/// <summary>
	/// Holds the velocity the game gives; nothing moves by itself.
	/// </summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	/// <summary>
	/// Remembers the state played; entering a state sends that state's clip event, where the scene gives
	/// one. Disabling it returns it to no state, as Unity rebinds an animator when it is enabled again.
	/// </summary>
	public class Animator : Behaviour
	{
		public Dictionary<string, string> events = new Dictionary<string, string>();
		public string state;
		public float speed = 1;

		public override bool enabled
		{
			set
			{
				base.enabled = value;
				if (!value)
					state = null;
			}
		}

		public void Play(string stateName)
		{
			if (stateName == state)
				return;
			state = stateName;
			if (events.TryGetValue(stateName, out string method))
				gameObject.SendMessage(method);
		}
	}

	public class AudioClip : Object { }

	public class AudioSource
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("sound: " + clip.name);
	}

	public class Camera : Behaviour
	{
		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
