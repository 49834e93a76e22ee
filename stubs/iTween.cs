// Stand-in for the iTween tween plug-in: MoveTo, ScaleTo and RotateTo, stepped frame by frame as
// a component on the tweened object, with linear and back easing, loops and an oncomplete message.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInBack, easeOutBack, easeInOutBack }
	public enum LoopType { none, loop, pingPong }

	const float back = 1.70158f;
	Hashtable args;
	char kind;
	Vector3 from, to;
	float elapsed;
	bool begun;

	// Keys match without regard to case.
	public static Hashtable Hash(params object[] pairs)
	{
		Hashtable args = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < pairs.Length; i += 2)
			args[pairs[i]] = pairs[i + 1];
		return args;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args, 'm');
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, args, 's');
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, args, 'r');
	}

	static void Launch(GameObject target, Hashtable args, char kind)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.kind = kind;
	}

	T Arg<T>(string key, T otherwise)
	{
		return args.Contains(key) ? (T)args[key] : otherwise;
	}

	Vector3 Value
	{
		get { return kind == 'm' ? transform.position : kind == 's' ? transform.localScale : transform.localRotation.eulerAngles; }
		set
		{
			if (kind == 'm')
				transform.position = value;
			else if (kind == 's')
				transform.localScale = value;
			else
				transform.localRotation = Quaternion.Euler(value.x, value.y, value.z);
		}
	}

	static float Ease(EaseType ease, float t)
	{
		switch (ease)
		{
			case EaseType.easeInBack:
				return t * t * ((back + 1f) * t - back);
			case EaseType.easeOutBack:
				t -= 1f;
				return t * t * ((back + 1f) * t + back) + 1f;
			case EaseType.easeInOutBack:
				float s = back * 1.525f;
				t *= 2f;
				if (t < 1f)
					return 0.5f * t * t * ((s + 1f) * t - s);
				t -= 2f;
				return 0.5f * (t * t * ((s + 1f) * t + s) + 2f);
		}
		return t;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		// With no easetype the tween is linear here, while iTween's own default is easeOutExpo.
		float delay = Arg("delay", 0f);
		if (elapsed < delay - 0.001f)
			return;
		if (!begun)
		{
			begun = true;
			from = Value;
			// A move reads only x and y; iTween's z and position keys are ignored here.
			to = kind == 'm' ? new Vector3(Arg("x", from.x), Arg("y", from.y), from.z) : Arg(kind == 's' ? "scale" : "rotation", from);
		}
		float time = Arg("time", 1f), span = elapsed - delay, t = span / time;
		LoopType loop = Arg("looptype", LoopType.none);
		if (loop == LoopType.loop)
			t -= (float)Math.Floor(t + 0.001f);
		else if (loop == LoopType.pingPong)
		{
			t -= 2f * (float)Math.Floor(t / 2f + 0.0005f);
			if (t > 1f)
				t = 2f - t;
		}
		else if (span >= time - 0.001f)
		{
			Value = to;
			Destroy(this);
			if (args.Contains("oncomplete"))
				Arg("oncompletetarget", gameObject).SendMessage((string)args["oncomplete"]);
			return;
		}
		Value = from + (to - from) * Ease(Arg("easetype", EaseType.linear), t);
	}
}
