// Stand-in for iTween, the tween library that the scripts call, written here from those calls. Each
// tween is one iTween component on the object that it moves, turns or scales, updated each frame.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// Only three of iTween's ease types exist in this stub.
	/// </summary>
	public enum EaseType { linear, easeOutBounce, easeOutElastic }
	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	bool running;
	float elapsed, delay, duration;
	Vector3 from, to;

	/// <summary>Key and value pairs; the keys ignore case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, "move", args);
	}

	/// <summary>Turns the euler angles, so z -1080 turns three times.</summary>
	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, "rotate", args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, "scale", args);
	}

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
			Destroy(tween);
	}

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = tween.Number("delay", 0);
	}

	float Number(string key, float otherwise)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	Vector3 Value
	{
		get
		{
			if (kind == "rotate")
				return transform.localEulerAngles;
			if (kind == "scale")
				return transform.localScale;
			return args["islocal"] is true ? transform.localPosition : transform.position;
		}
		set
		{
			if (kind == "rotate")
				transform.localEulerAngles = value;
			else if (kind == "scale")
				transform.localScale = value;
			else if (args["islocal"] is true)
				transform.localPosition = value;
			else
				transform.position = value;
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay)
			return;
		if (!running)
		{
			// Start values are read when the delay is over.
			running = true;
			from = Value;
			to = new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
			duration = args.Contains("speed") ? Vector3.Distance(from, to) / Number("speed", 1) : Number("time", 1);
		}
		float t = duration > 0 ? Math.Min((elapsed - delay) / duration, 1) : 1;
		// With no easetype this stub eases linearly, whereas iTween's default is easeOutExpo.
		Value = from + (to - from) * Ease(args["easetype"] is EaseType ease ? ease : EaseType.linear, t);
		if (t < 1)
			return;
		if (args["looptype"] is LoopType loop && loop != LoopType.none)
		{
			if (loop == LoopType.pingPong)
				(from, to) = (to, from);
			elapsed = delay;
			return;
		}
		Value = to;
		Destroy(this);
		if (args.Contains("oncomplete"))
			(args["oncompletetarget"] as GameObject ?? gameObject).SendMessage((string)args["oncomplete"]);
	}

	static float Ease(EaseType ease, float t)
	{
		if (ease == EaseType.easeOutElastic)
			return t == 0 || t == 1 ? t : (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * Math.PI / 3) + 1);
		if (ease != EaseType.easeOutBounce)
			return t;
		if (t < 1 / 2.75f)
			return 7.5625f * t * t;
		if (t < 2 / 2.75f)
			return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f)
			return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}
}
