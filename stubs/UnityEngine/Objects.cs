// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour
// and Transform. Messages are found by name, as Unity finds them, and run by the frame step in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Clones a prefab or scene object, with its components and children, into the scene as "NAME(Clone)".
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Clone();
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.roots.Add(copy);
			return copy;
		}

		/// <summary>
		/// Removes a GameObject, with its children, or a component at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj) => Engine.destroyed.Add(obj);

		public static Object FindObjectOfType(Type type) =>
			Engine.Active().SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal bool active = true, destroyed;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public Transform transform { get; private set; }
		public GameObject gameObject => this;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) => active = value;

		public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// Calls the method of that name, private ones too, on each script of this object.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				b.Call(methodName, value);
		}

		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Active().Where(g => g.tag == tag).ToArray();

		internal GameObject Clone()
		{
			GameObject copy = (GameObject)MemberwiseClone();
			copy.components = components.Select(c => c.CloneTo(copy)).ToList();
			copy.transform = copy.GetComponent<Transform>();
			copy.transform.children = transform.children.Select(t => t.gameObject.Clone().transform).ToList();
			copy.transform.children.ForEach(t => t.parent = copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal Component CloneTo(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public virtual bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time) => Engine.Schedule(this, time, () => Call(methodName));

		public void StartCoroutine(string methodName) => Call(methodName);

		/// <summary>
		/// Calls a method of this script by name, passing the value where the method takes one; a method
		/// that returns an IEnumerator runs as a coroutine.
		/// </summary>
		internal void Call(string methodName, object value = null)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			object result = m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			if (result is IEnumerator routine)
				Engine.Resume(this, routine);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>
	/// A child's world position and rotation follow its parent's; scale stays local.
	/// </summary>
	public class Transform : Component
	{
		public Transform parent;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Quaternion local = Quaternion.identity;

		public Quaternion localRotation
		{
			get => local;
			set => local = value.normalized;
		}

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : parent.rotation.inverse * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? local : parent.rotation * local;
			set => localRotation = parent == null ? value : parent.rotation.inverse * value.normalized;
		}

		public Vector3 eulerAngles
		{
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value);
		}

		public Vector3 localEulerAngles
		{
			get => local.eulerAngles;
			set => localRotation = Quaternion.Euler(value);
		}

		public Transform GetChild(int index) => children[index];

		public void SetParent(Transform p)
		{
			parent = p;
			p.children.Add(this);
		}

		/// <summary>
		/// Moves along the object's own axes.
		/// </summary>
		public void Translate(Vector3 translation) => position += rotation * translation;
	}
}
