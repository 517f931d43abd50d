// Stand-in for the iTween tweening plug-in: MoveBy, ScaleTo and FadeTo change the object evenly
// over "time" seconds of the game clock (the ease types are not modelled), then send
// "oncomplete" to it; no receiver is needed.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	enum Kind { Move, Scale, Fade }

	Kind kind;
	Hashtable args;
	float elapsed, duration;
	Vector3 from, to;
	bool begun;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table [args [i]] = args [i + 1];
		return table;
	}

	public static void MoveBy (GameObject target, Hashtable args)
	{
		Launch (target, Kind.Move, args);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Launch (target, Kind.Scale, args);
	}

	public static void FadeTo (GameObject target, Hashtable args)
	{
		Launch (target, Kind.Fade, args);
	}

	static void Launch (GameObject target, Kind kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		// Only "time" is read for timing; iTween also honours a "delay" key, which this stub
		// ignores, so the change begins at the first Update.
		tween.duration = Number ("time", args, 1f);
	}

	static float Number (string key, Hashtable args, float otherwise)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;
	}

	void Begin ()
	{
		begun = true;
		if (kind == Kind.Move) {
			from = transform.localPosition;
			// The move reads only separate x, y and z; an "amount" vector, which iTween's MoveBy
			// also takes, is ignored here.
			to = from + new Vector3 (Number ("x", args, 0), Number ("y", args, 0), Number ("z", args, 0));
		} else if (kind == Kind.Scale) {
			from = transform.localScale;
			to = args.ContainsKey ("scale") ? (Vector3)args ["scale"] : new Vector3 (Number ("x", args, from.x), Number ("y", args, from.y), Number ("z", args, from.z));
		} else {
			SpriteRenderer renderer = GetComponent<SpriteRenderer> ();
			from = new Vector3 (renderer == null ? 1 : renderer.color.a, 0, 0);
			to = new Vector3 (Number ("alpha", args, 0), 0, 0);
		}
	}

	void Update ()
	{
		if (!begun)
			Begin ();
		elapsed += Time.deltaTime;
		float done = duration <= 0 ? 1 : Math.Min (1, elapsed / duration);
		Vector3 now = from + (to - from) * done;
		if (kind == Kind.Move)
			transform.localPosition = now;
		else if (kind == Kind.Scale)
			transform.localScale = now;
		else
			Fade (gameObject, now.x, !args.ContainsKey ("includechildren") || (bool)args ["includechildren"]);
		if (done < 1)
			return;
		if (args.ContainsKey ("oncomplete"))
			SendMessage ((string)args ["oncomplete"], SendMessageOptions.DontRequireReceiver);
		Destroy (this);
	}

	static void Fade (GameObject go, float alpha, bool children)
	{
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer> ();
		if (renderer != null)
			renderer.color.a = alpha;
		if (children)
			foreach (Transform child in go.transform.children)
				Fade (child.gameObject, alpha, true);
	}
}
