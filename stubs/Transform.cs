// Stand-in for UnityEngine.Transform: position (a child's is its parent's plus its own local one),
// scale, rotation as Euler angles, parent and children.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Vector3 localPosition = Vector3.zero;
		public Vector3 localScale = Vector3.one;
		public Vector3 localEulerAngles = Vector3.zero;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// Setting the parent keeps the world position, as Unity does.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
				position = world;
			}
		}

		public Transform FindChild (string name)
		{
			foreach (Transform child in children)
				if (child.gameObject.name == name)
					return child;
			return null;
		}

		public void Translate (float x, float y, float z)
		{
			localPosition = localPosition + new Vector3 (x, y, z);
		}

		internal void CopyFrom (Transform other, Transform newParent)
		{
			parent = newParent;
			localPosition = other.localPosition;
			localScale = other.localScale;
			localEulerAngles = other.localEulerAngles;
		}
	}
}
