// Stand-in for the iTween tweening plug-in: a tween does no easing and jumps to its end values once its
// delay and time (scaled seconds) have passed.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType { easeOutQuart, easeInCubic, easeOutExpo, easeInOutQuart, easeInExpo }

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	// Replaces the given x, y and z of the object's position.
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Later(target, args, () =>
		{
			Vector3 p = target.transform.position;
			p.x = Value(args, "x", p.x);
			p.y = Value(args, "y", p.y);
			p.z = Value(args, "z", p.z);
			target.transform.position = p;
		});
	}

	// Sets the alpha of the GUITexture and GUIText colours of the object and its children.
	public static void FadeTo(GameObject target, Hashtable args)
	{
		Later(target, args, () =>
		{
			float alpha = Value(args, "alpha", 0);
			foreach (GUITexture t in target.GetComponentsInChildren<GUITexture>())
				t.color.a = alpha;
			foreach (GUIText t in target.GetComponentsInChildren<GUIText>())
				t.color.a = alpha;
		});
	}

	static void Later(GameObject target, Hashtable args, Action act)
	{
		Host.At(target, Value(args, "delay", 0) + Value(args, "time", 1), act);
	}

	static float Value(Hashtable args, string key, float otherwise)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
	}
}
