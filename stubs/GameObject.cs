// Stand-in for UnityEngine.GameObject: a named object in the scene with its components, its
// transform, its own active state and a parent's state that counts.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		bool activeSelfState = true;

		public GameObject (string name)
		{
			this.name = name;
			Add (new Transform ());
			Host.objects.Add (this);
		}

		public Transform transform { get { return (Transform)components [0]; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public bool activeSelf { get { return activeSelfState; } }

		public bool activeInHierarchy {
			get {
				Transform parent = transform.parent;
				return activeSelfState && !destroyed && (parent == null || parent.gameObject.activeInHierarchy);
			}
		}

		/// <summary>
		/// Turning an object on wakes the components that have not woken yet, as Unity does.
		/// </summary>
		public void SetActive (bool value)
		{
			activeSelfState = value;
			if (value)
				Host.Awaken (this);
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			Add (c);
			Host.Awaken (this);
			return c;
		}

		void Add (Component c)
		{
			c.gameObject = this;
			components.Add (c);
		}

		/// <summary>
		/// Calls the named method on every component that has one; with none, logs an error unless
		/// no receiver is required.
		/// </summary>
		public void SendMessage (string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!Host.Deliver (this, methodName) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// The first active object of that name, or of that path ("Parent/Child").
		/// </summary>
		public static GameObject Find (string name)
		{
			foreach (GameObject go in Host.objects)
				if (go.activeInHierarchy && go.IsAt (name))
					return go;
			return null;
		}

		internal bool IsAt (string path)
		{
			int slash = path.LastIndexOf ('/');
			if (slash < 0)
				return name == path;
			Transform parent = transform.parent;
			return name == path.Substring (slash + 1) && parent != null && parent.gameObject.IsAt (path.Substring (0, slash));
		}

		internal GameObject CloneTree (Transform parent)
		{
			GameObject copy = new GameObject (name);
			copy.activeSelfState = activeSelfState;
			copy.transform.CopyFrom (transform, parent);
			for (int i = 1; i < components.Count; i++) {
				Component c = (Component)components [i].ShallowCopy ();
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null)
					b.awoken = b.started = false;
				copy.Add (c);
			}
			foreach (Transform child in transform.children.ToArray ())
				child.gameObject.CloneTree (copy.transform);
			return copy;
		}

		internal override void OnDestroyed ()
		{
			if (destroyed)
				return;
			destroyed = true;
			Host.objects.Remove (this);
			foreach (Transform child in transform.children.ToArray ())
				child.gameObject.OnDestroyed ();
			transform.parent = null;
		}
	}
}
