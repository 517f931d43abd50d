// Stand-in for UnityEngine.Object: the base of every engine thing with a name, with Destroy and
// Instantiate as Unity has them.
namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		internal bool destroyed;

		public static void Destroy (Object obj, float t = 0f)
		{
			if (obj == null)
				return;
			Host.Schedule (t, null, () => obj.OnDestroyed ());
		}

		internal virtual void OnDestroyed ()
		{
			destroyed = true;
		}

		/// <summary>
		/// A copy named "name(Clone)"; its Awake runs in here and so sees that name.
		/// </summary>
		public static T Instantiate<T> (T original) where T : Object
		{
			GameObject go = original as GameObject;
			if (go == null)
				return (T)original.MemberwiseClone ();
			GameObject copy = go.CloneTree (null);
			copy.name = go.name + "(Clone)";
			copy.transform.position = go.transform.position;
			Host.Awaken (copy);
			return copy as T;
		}

		internal Object ShallowCopy ()
		{
			return (Object)MemberwiseClone ();
		}

		public override string ToString ()
		{
			return name;
		}
	}
}
