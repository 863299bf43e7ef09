// Stand-in for the iTween add-on, outside code: a linear tween that runs as a component on its
// target, one step a frame, and sends "oncomplete" when done. "easetype" is accepted and ignored.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Hashtable args;
	bool scale;
	Vector3 from, amount;
	float elapsed, done;

	/// <summary>Pairs of key and value; keys are read in any case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>Brings localScale to x, y, z over "time" after "delay".</summary>
	public static void ScaleTo(GameObject target, Hashtable args)
	{
		launch(target, args, true);
	}

	/// <summary>Adds the x, y, z angles over "time".</summary>
	public static void RotateAdd(GameObject target, Hashtable args)
	{
		launch(target, args, false);
	}

	static void launch(GameObject target, Hashtable args, bool scale)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.scale = scale;
		tween.amount = new Vector3(number(args, "x", 0), number(args, "y", 0), number(args, "z", 0));
	}

	static float number(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	void Update()
	{
		elapsed += args.ContainsKey("ignoretimescale") && (bool)args["ignoretimescale"] ? Time.unscaledDeltaTime : Time.deltaTime;
		float delay = number(args, "delay", 0), time = number(args, "time", 1);
		if (elapsed < delay) return;
		if (scale && done == 0) from = transform.localScale;
		float t = time <= 0 ? 1 : Math.Min(1, (elapsed - delay) / time);
		if (scale) transform.localScale = Vector3.Lerp(from, amount, t);
		else transform.Rotate(amount.x * (t - done), amount.y * (t - done), amount.z * (t - done));
		done = t;
		if (t < 1) return;
		enabled = false;
		if (args.ContainsKey("oncomplete"))
		{
			GameObject target = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
			target.SendMessage((string)args["oncomplete"]);
		}
	}
}
