// What every test starts from: the game's statics as at launch, PlayerPrefs in memory, the
// example's scenes, and the log kept; a test fails when a script threw on the way.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
	protected readonly List<string> Log = new List<string> ();

	protected Play ()
	{
		foreach (Type type in typeof(Host).Assembly.GetTypes ()) {
			if (type.ContainsGenericParameters)
				continue;
			FieldInfo[] fields = type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
				.Where (f => !f.IsLiteral && !f.IsInitOnly).ToArray ();
			foreach (FieldInfo field in fields)
				field.SetValue (null, field.FieldType.IsValueType ? Activator.CreateInstance (field.FieldType) : null);
			if (fields.Length > 0 && type.TypeInitializer != null)
				Rerun (type.TypeInitializer);
		}
		Host.BuildScene = Scenes.Build;
		UnityEngine.Random.InitState (7);
		Application.logMessageReceived += (text, stack, type) => Log.Add (type == LogType.Log ? text : type + ": " + text);
	}

	/// <summary>
	/// Runs a static constructor again, so that the statics get their first values back.
	/// </summary>
	static void Rerun (ConstructorInfo initializer)
	{
		DynamicMethod rerun = new DynamicMethod ("rerun", null, Type.EmptyTypes, initializer.Module, true);
		ILGenerator il = rerun.GetILGenerator ();
		il.Emit (OpCodes.Call, initializer);
		il.Emit (OpCodes.Ret);
		((Action)rerun.CreateDelegate (typeof(Action))) ();
	}

	public void Dispose ()
	{
		Assert.DoesNotContain (Log, line => line.StartsWith ("Exception"));
	}

	protected static void Load (string scene)
	{
		Host.Load (scene);
	}

	protected static void Wait (float seconds)
	{
		Host.Run (seconds);
	}

	/// <summary>
	/// A tap on the object, as the example sends it; asserts that it was shown and answered.
	/// </summary>
	protected static void Tap (string path, string message)
	{
		Assert.Null (Program.Command (path + " " + message));
	}

	/// <summary>
	/// world3 from the menu's play button, 0.5 s on: the round is running.
	/// </summary>
	protected static TouchControl StartRound ()
	{
		Load ("world3");
		Wait (0.05f);
		Tap ("PlayButton", "playGame");
		Wait (0.5f);
		return Get<TouchControl> ("TouchControl");
	}

	/// <summary>
	/// Puts a figure at the front of the queue: side 1 (left) or 2 (right), kind 1 (bandit) or
	/// 4 (sheriff).
	/// </summary>
	protected static void Front (TouchControl round, int side, int kind)
	{
		SetField (round, "pos1", side);
		SetField (round, "pos1obj", kind);
	}

	/// <summary>
	/// A wrong tap, then the wait until the game-over panel is up.
	/// </summary>
	protected static void LoseRound (TouchControl round)
	{
		Front (round, 1, 1);
		Tap ("RightButton", "RightButton");
		Wait (3.2f);
	}

	protected static GameObject Get (string path)
	{
		return Program.Find (path);
	}

	protected static T Get<T> (string path) where T : Component
	{
		return Get (path).GetComponent<T> ();
	}

	protected static bool Shown (string path)
	{
		return Get (path).activeInHierarchy;
	}

	protected static string Sprite (string path)
	{
		Sprite sprite = Get<SpriteRenderer> (path).sprite;
		return sprite == null ? null : sprite.name;
	}

	protected static object Field (object target, string name)
	{
		return target.GetType ().GetField (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue (target);
	}

	protected static void SetField (object target, string name, object value)
	{
		target.GetType ().GetField (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue (target, value);
	}
}
