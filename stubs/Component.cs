// Stand-in for UnityEngine.Component and Behaviour: a part of a GameObject, with the shortcuts
// the scripts use (transform, audio, GetComponent, SendMessage).
namespace UnityEngine
{
	public class Component : Object
	{
		GameObject owner;

		public GameObject gameObject {
			get { return owner; }
			internal set { owner = value; }
		}

		public override string name {
			get { return owner != null ? owner.name : base.name; }
			set { if (owner != null) owner.name = value; else base.name = value; }
		}

		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource> (); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		public void SendMessage (string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			gameObject.SendMessage (methodName, options);
		}

		internal override void OnDestroyed ()
		{
			destroyed = true;
			if (owner != null)
				owner.components.Remove (this);
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is a plain field here, so setting it calls no OnEnable or OnDisable, unlike Unity's
		/// enabled property, which does.
		/// </summary>
		public bool enabled = true;
	}
}
