// Stand-in for the part of the Unity player that runs a game: the objects of the loaded scene,
// the game clock stepped frame by frame (60 a second), Awake/Start/Update/OnGUI, Invoke timers,
// coroutines, SendMessage and level loading. The host program (example/) builds each scene that
// the game asks for through BuildScene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public const int FramesPerSecond = 60;

		/// <summary>
		/// Builds the named scene from the project's scripts; false when there is no such scene.
		/// </summary>
		public static Func<string, bool> BuildScene;

		internal static List<GameObject> objects = new List<GameObject> ();
		internal static string pendingLevel;
		static List<Timer> timers = new List<Timer> ();
		static List<KeyValuePair<MonoBehaviour, IEnumerator>> nextFrame = new List<KeyValuePair<MonoBehaviour, IEnumerator>> ();
		static List<KeyValuePair<MonoBehaviour, IEnumerator>> endOfFrame = new List<KeyValuePair<MonoBehaviour, IEnumerator>> ();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		static bool building;
		static long order;

		class Timer
		{
			public double due;
			public long order;
			public MonoBehaviour owner;
			public Action action;
			public string method;
		}

		/// <summary>
		/// Destroys the current scene's objects, restarts the level time and has the host build
		/// the named scene; its active objects then wake.
		/// </summary>
		public static void Load (string scene)
		{
			foreach (GameObject go in objects.ToArray ())
				go.OnDestroyed ();
			Time.levelStart = Time.clock;
			building = true;
			bool built = BuildScene != null && BuildScene (scene);
			building = false;
			if (!built) {
				Debug.LogError ("Level '" + scene + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			Application.loadedLevelName = scene;
			foreach (GameObject go in objects.ToArray ())
				Awaken (go);
		}

		/// <summary>
		/// Runs one frame: Start for what is new, Update, due Invokes and coroutines, OnGUI, then
		/// the end of the frame, where a requested level is loaded.
		/// </summary>
		public static void Step ()
		{
			Time.deltaTime = Time.timeScale / FramesPerSecond;
			Time.clock += Time.deltaTime;
			List<MonoBehaviour> scripts = Scripts ();
			foreach (MonoBehaviour b in scripts)
				if (Runs (b) && b.awoken && !b.started) {
					b.started = true;
					Call (b, "Start");
				}
			foreach (MonoBehaviour b in scripts)
				if (Runs (b) && b.started)
					Call (b, "Update");
			List<KeyValuePair<MonoBehaviour, IEnumerator>> waiting = nextFrame;
			nextFrame = new List<KeyValuePair<MonoBehaviour, IEnumerator>> ();
			foreach (KeyValuePair<MonoBehaviour, IEnumerator> c in waiting)
				Resume (c.Key, c.Value);
			RunTimers ();
			foreach (MonoBehaviour b in Scripts ())
				if (Runs (b) && b.started)
					Call (b, "OnGUI");
			waiting = endOfFrame;
			endOfFrame = new List<KeyValuePair<MonoBehaviour, IEnumerator>> ();
			foreach (KeyValuePair<MonoBehaviour, IEnumerator> c in waiting)
				Resume (c.Key, c.Value);
			if (pendingLevel != null) {
				string scene = pendingLevel;
				pendingLevel = null;
				Load (scene);
			}
		}

		public static void Run (float seconds)
		{
			int frames = (int)Math.Round (seconds * FramesPerSecond);
			for (int i = 0; i < frames; i++)
				Step ();
		}

		/// <summary>
		/// Any object of the scene by name or path, shown or not.
		/// </summary>
		public static GameObject Find (string path)
		{
			foreach (GameObject go in objects)
				if (go.IsAt (path))
					return go;
			return null;
		}

		/// <summary>
		/// Calls the named method on each component of the object that has one; true when one did.
		/// </summary>
		public static bool Deliver (GameObject go, string methodName)
		{
			bool received = false;
			foreach (Component c in go.components.ToArray ())
				received |= Call (c, methodName);
			return received;
		}

		internal static void Schedule (float delay, MonoBehaviour owner, Action action, string method = null)
		{
			timers.Add (new Timer { due = Time.clock + delay, order = order++, owner = owner, action = action, method = method });
		}

		/// <summary>
		/// Whether an Invoke of the named method on the script is still to come.
		/// </summary>
		internal static bool Pending (MonoBehaviour owner, string method)
		{
			foreach (Timer t in timers)
				if (t.owner == owner && t.method == method && !Gone (owner))
					return true;
			return false;
		}

		/// <summary>
		/// Wakes each script of the object and its children that is active and not yet awake.
		/// </summary>
		internal static void Awaken (GameObject go)
		{
			if (building || !go.activeInHierarchy)
				return;
			foreach (Component c in go.components.ToArray ()) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && !b.awoken) {
					b.awoken = true;
					Call (b, "Awake");
				}
			}
			foreach (Transform child in go.transform.children.ToArray ())
				Awaken (child.gameObject);
		}

		internal static void Resume (MonoBehaviour owner, IEnumerator routine)
		{
			if (Gone (owner))
				return;
			bool more;
			try {
				more = routine.MoveNext ();
			} catch (Exception e) {
				Debug.LogException (e);
				return;
			}
			if (more) {
				KeyValuePair<MonoBehaviour, IEnumerator> c = new KeyValuePair<MonoBehaviour, IEnumerator> (owner, routine);
				if (routine.Current is WaitForEndOfFrame)
					endOfFrame.Add (c);
				else
					nextFrame.Add (c);
			}
		}

		/// <summary>
		/// Calls a method without arguments by name, private too; false when the type has none.
		/// An exception in it is logged, as Unity does, and the frame goes on.
		/// </summary>
		internal static bool Call (Component target, string methodName)
		{
			Type type = target.GetType ();
			string key = type.FullName + "." + methodName;
			MethodInfo method;
			if (!methods.TryGetValue (key, out method)) {
				for (Type t = type; t != null && method == null; t = t.BaseType)
					method = t.GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods [key] = method;
			}
			if (method == null)
				return false;
			try {
				method.Invoke (target, null);
			} catch (TargetInvocationException e) {
				Debug.LogException (e.InnerException);
			}
			return true;
		}

		static void RunTimers ()
		{
			while (true) {
				Timer next = null;
				foreach (Timer t in timers)
					if (t.due <= Time.clock + 1e-6 && (next == null || t.due < next.due || (t.due == next.due && t.order < next.order)))
						next = t;
				if (next == null)
					return;
				timers.Remove (next);
				if (next.owner == null || !Gone (next.owner))
					next.action ();
			}
		}

		static List<MonoBehaviour> Scripts ()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
			foreach (GameObject go in objects.ToArray ())
				foreach (Component c in go.components)
					if (c is MonoBehaviour)
						scripts.Add ((MonoBehaviour)c);
			return scripts;
		}

		static bool Runs (MonoBehaviour b)
		{
			return !Gone (b) && b.enabled && b.gameObject.activeInHierarchy;
		}

		static bool Gone (MonoBehaviour b)
		{
			return b.destroyed || b.gameObject == null || b.gameObject.destroyed;
		}
	}
}
