// Small working replacement of the iTween tweening script: each tween is a component on its target that
// runs linearly over its time on scaled time, lands on the end value, then sends onComplete to the target.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	float time, elapsed;
	string onComplete;
	Action<float> apply;

	void Update()
	{
		elapsed += Time.deltaTime;
		float f = elapsed < time ? elapsed / time : 1;
		apply(f);
		if (f < 1)
			return;
		Destroy(this);
		if (onComplete != null)
			gameObject.SendMessage(onComplete);
	}

	static void Run(GameObject target, object time, object onComplete, Action<float> apply)
	{
		iTween t = target.AddComponent<iTween>();
		t.time = Convert.ToSingle(time);
		t.onComplete = (string)onComplete;
		t.apply = apply;
	}

	static float Lerp(float a, float b, float f) => f < 1 ? a + (b - a) * f : b;

	static Vector3 Lerp(Vector3 a, Vector3 b, float f) => new Vector3(Lerp(a.x, b.x, f), Lerp(a.y, b.y, f), Lerp(a.z, b.z, f));

	/// <summary>
	/// The "x", "y" and "z" of the arguments; an axis not given keeps its value in from.
	/// </summary>
	static Vector3 Axes(Hashtable args, Vector3 from) => new Vector3(
		args.ContainsKey("x") ? Convert.ToSingle(args["x"]) : from.x,
		args.ContainsKey("y") ? Convert.ToSingle(args["y"]) : from.y,
		args.ContainsKey("z") ? Convert.ToSingle(args["z"]) : from.z);

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		Vector3 from = t.localScale, to = Axes(args, from);
		Run(target, args["time"], args["onComplete"], f => t.localScale = Lerp(from, to, f));
	}

	public static void ScaleTo(GameObject target, Vector3 scale, float time) => ScaleTo(target, Hash("x", scale.x, "y", scale.y, "z", scale.z, "time", time));

	/// <summary>
	/// Turns each axis the short way round to the angles given.
	/// </summary>
	public static void RotateTo(GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		Vector3 from = t.eulerAngles, to = Axes(args, from);
		to = from + new Vector3((to.x - from.x + 540) % 360 - 180, (to.y - from.y + 540) % 360 - 180, (to.z - from.z + 540) % 360 - 180);
		Run(target, args["time"], args["onComplete"], f => t.eulerAngles = Lerp(from, to, f));
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		Vector3 from = t.position, to = Axes(args, from);
		Run(target, args["time"], args["onComplete"], f => t.position = Lerp(from, to, f));
	}

	public static void ColorTo(GameObject target, Color color, float time)
	{
		SpriteRenderer r = target.GetComponent<SpriteRenderer>();
		Color from = r.color;
		Run(target, time, null, f => r.color = new Color(Lerp(from.r, color.r, f), Lerp(from.g, color.g, f), Lerp(from.b, color.b, f), Lerp(from.a, color.a, f)));
	}
}
