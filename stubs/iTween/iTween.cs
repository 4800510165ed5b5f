// Stand-in for the iTween tweening library, written from the scripts' calls: each tween is an iTween
// component on the object it animates, stepped by the frame loop.
using System;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInQuad, easeOutQuad, easeOutSine, easeOutBounce, easeOutElastic }

	public enum LoopType { none, pingPong }

	enum Property { Position, Scale, Rotation }

	Property property;
	bool byTurns;
	Dictionary<string, object> args;
	Vector3[] nodes;
	float waited, elapsed, duration;

	// Argument names are read case-insensitively.
	public static Dictionary<string, object> Hash(params object[] pairs)
	{
		Dictionary<string, object> hash = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		// An odd last item is dropped silently, unlike iTween, which logs an error and returns
		// null when the count is odd.
		for (int i = 0; i + 1 < pairs.Length; i += 2)
			hash[(string)pairs[i]] = pairs[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Dictionary<string, object> args)
	{
		Launch(target, Property.Position, false, args);
	}

	public static void ScaleTo(GameObject target, Dictionary<string, object> args)
	{
		Launch(target, Property.Scale, false, args);
	}

	public static void RotateTo(GameObject target, Dictionary<string, object> args)
	{
		Launch(target, Property.Rotation, false, args);
	}

	// Amounts are whole turns added to the current angles.
	public static void RotateBy(GameObject target, Dictionary<string, object> args)
	{
		Launch(target, Property.Rotation, true, args);
	}

	public static void Stop(GameObject target)
	{
		foreach (Component c in target.components)
			if (c is iTween) Destroy(c);
	}

	static void Launch(GameObject target, Property property, bool byTurns, Dictionary<string, object> args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.property = property;
		tween.byTurns = byTurns;
		tween.args = args;
	}

	float Number(string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	Vector3 Current
	{
		get { return property == Property.Position ? transform.position : property == Property.Scale ? transform.localScale : transform.eulerAngles; }
		set
		{
			if (property == Property.Position) transform.position = value;
			else if (property == Property.Scale) transform.localScale = value;
			else transform.eulerAngles = value;
		}
	}

	// Start values are read when the delay is over.
	void Begin()
	{
		Vector3 from = Current;
		string whole = property == Property.Position ? "position" : "scale";
		if (args.ContainsKey("path"))
		{
			List<Vector3> path = new List<Vector3> { from };
			path.AddRange((Vector3[])args["path"]);
			nodes = path.ToArray();
		}
		else if (byTurns)
			nodes = new[] { from, from + new Vector3(Number("x", 0f) * 360f, Number("y", 0f) * 360f, Number("z", 0f) * 360f) };
		else if (args.ContainsKey(whole))
			nodes = new[] { from, (Vector3)args[whole] };
		else
			nodes = new[] { from, new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z)) };
		duration = args.ContainsKey("speed") ? Length() / Number("speed", 1f) : Number("time", 1f);
	}

	float Length()
	{
		float length = 0f;
		for (int i = 1; i < nodes.Length; i++)
			length += Distance(nodes[i - 1], nodes[i]);
		return length;
	}

	static float Distance(Vector3 a, Vector3 b)
	{
		Vector3 d = b - a;
		return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
	}

	// The point at a share of the way along the nodes; shares past 0 or 1 overshoot the end segments.
	Vector3 PointAt(float share)
	{
		// Moves in straight segments from node to node, unlike iTween, which follows a smooth
		// curve through a path's nodes.
		float along = share * Length();
		for (int i = 1; i < nodes.Length; i++)
		{
			float segment = Distance(nodes[i - 1], nodes[i]);
			if (along <= segment || i == nodes.Length - 1)
			{
				float f = segment > 0f ? along / segment : 1f;
				Vector3 d = nodes[i] - nodes[i - 1];
				return nodes[i - 1] + new Vector3(d.x * f, d.y * f, d.z * f);
			}
			along -= segment;
		}
		return nodes[nodes.Length - 1];
	}

	float Ease(float t)
	{
		string ease = args.ContainsKey("easetype") ? args["easetype"].ToString() : "easeOutQuad";
		switch (ease)
		{
			case "linear": return t;
			case "easeInQuad": return t * t;
			case "easeOutSine": return (float)Math.Sin(t * Math.PI / 2);
			case "easeOutBounce": return Bounce(t);
			case "easeOutElastic": return t >= 1f ? 1f : (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3) + 1);
			// A missing or unlisted easetype gets ease-out quad here, unlike iTween, whose default
			// is easeOutExpo.
			default: return 1f - (1f - t) * (1f - t);
		}
	}

	static float Bounce(float t)
	{
		const float k = 7.5625f, w = 2.75f;
		if (t < 1f / w) return k * t * t;
		if (t < 2f / w) { t -= 1.5f / w; return k * t * t + 0.75f; }
		if (t < 2.5f / w) { t -= 2.25f / w; return k * t * t + 0.9375f; }
		t -= 2.625f / w;
		return k * t * t + 0.984375f;
	}

	void Update()
	{
		if (nodes == null)
		{
			waited += Time.deltaTime;
			if (waited < Number("delay", 0f)) return;
			Begin();
		}
		elapsed += Time.deltaTime;
		float t = duration <= 0f ? 1f : Math.Min(1f, elapsed / duration);
		if (t < 1f)
		{
			Current = PointAt(Ease(t));
			return;
		}
		Current = nodes[nodes.Length - 1];
		if (args.ContainsKey("looptype") && args["looptype"].ToString() == "pingPong")
		{
			Array.Reverse(nodes);
			elapsed = 0f;
			return;
		}
		Destroy(this);
		string method = args.ContainsKey("oncomplete") ? (string)args["oncomplete"] : null;
		if (!string.IsNullOrEmpty(method))
		{
			GameObject receiver = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
			receiver.SendMessage(method, args.ContainsKey("oncompleteparams") ? args["oncompleteparams"] : null);
		}
	}
}
