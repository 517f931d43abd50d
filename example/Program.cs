// The start: does Unity's part for the game's scripts. It loads the launch scene, builds each scene
// the game asks for (Scenes), and reads one command a line from standard input:
//   <object> <message>   a tap: the message goes to the object, or up to the parent that answers it
//   wait <seconds>       runs the game for that long, 60 frames a second
//   look <object>        prints the object's state
// Arguments, both optional: a seed for Random, and a screen size such as 768x1024.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program
{
	public static void Main (string[] args)
	{
		foreach (string arg in args) {
			string[] size = arg.Split ('x');
			if (size.Length == 2)
				Screen.SetResolution (int.Parse (size [0]), int.Parse (size [1]), true);
			else
				UnityEngine.Random.InitState (int.Parse (arg));
		}
		PlayerPrefs.Load ("playerprefs.txt");
		Host.BuildScene = scene => {
			Console.WriteLine ("[scene] " + scene);
			return Scenes.Build (scene);
		};
		Host.Load ("launch");
		string line;
		while ((line = Console.ReadLine ()) != null) {
			line = line.Trim ();
			if (line.Length == 0 || line.StartsWith ("#"))
				continue;
			Console.WriteLine ("> " + line);
			string answer = Command (line);
			if (answer != null)
				Console.WriteLine (answer);
		}
	}

	/// <summary>
	/// Carries out one command; what it has to say, or null.
	/// </summary>
	public static string Command (string line)
	{
		string[] words = line.Split (new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length < 2)
			return "commands: <object> <message>, wait <seconds>, look <object>";
		if (words [0] == "wait") {
			Host.Run (float.Parse (words [1], CultureInfo.InvariantCulture));
			return null;
		}
		GameObject go = Find (words [0] == "look" ? words [1] : words [0]);
		if (go == null)
			return "there is no " + (words [0] == "look" ? words [1] : words [0]);
		if (words [0] == "look")
			return Look (go);
		if (!go.activeInHierarchy)
			return go.name + " is not shown";
		string answer = go.name + " does not answer " + words [1];
		for (GameObject to = go; to != null; to = to.transform.parent == null ? null : to.transform.parent.gameObject)
			if (Host.Deliver (to, words [1])) {
				answer = null;
				break;
			}
		Host.Step ();
		return answer;
	}

	/// <summary>
	/// The shown object of that name or path, else the hidden one.
	/// </summary>
	public static GameObject Find (string path)
	{
		GameObject shown = GameObject.Find (path);
		return shown != null ? shown : Host.Find (path);
	}

	static string Look (GameObject go)
	{
		List<string> parts = new List<string> ();
		parts.Add (go.activeInHierarchy ? "shown" : "hidden");
		parts.Add ("position " + go.transform.position);
		parts.Add ("scale " + go.transform.localScale);
		if (go.transform.localEulerAngles.z != 0)
			parts.Add ("rotation " + go.transform.localEulerAngles);
		SpriteRenderer renderer = go.GetComponent<SpriteRenderer> ();
		if (renderer != null) {
			parts.Add ("sprite " + (renderer.sprite == null ? "none" : renderer.sprite.name));
			if (renderer.color.a < 1)
				parts.Add ("alpha " + renderer.color.a.ToString ("0.##", CultureInfo.InvariantCulture));
		}
		Animator animator = go.GetComponent<Animator> ();
		if (animator != null) {
			List<string> on = new List<string> ();
			foreach (KeyValuePair<string, bool> flag in animator.flags)
				if (flag.Value)
					on.Add (flag.Key);
			parts.Add ("animator [" + string.Join (", ", on) + "]");
		}
		GUIText text = go.GetComponent<GUIText> ();
		if (text != null)
			parts.Add ("text \"" + text.text + "\"");
		return go.name + ": " + string.Join (", ", parts);
	}
}
