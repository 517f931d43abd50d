// Stand-in for UnityEngine.MonoBehaviour: a script on a GameObject, woken, started and updated by
// the game loop (Host), with Invoke, IsInvoking, coroutines and print.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>
		/// Calls the named method, private too, after the delay on the game clock. A name that
		/// the script lacks logs an error when it comes due, as Unity does.
		/// </summary>
		public void Invoke (string methodName, float time)
		{
			Host.Schedule (time, this, () => {
				if (!Host.Call (this, methodName))
					Debug.LogError ("Trying to Invoke method: " + GetType ().Name + "." + methodName + " couldn't be called.");
			}, methodName);
		}

		public bool IsInvoking (string methodName)
		{
			return Host.Pending (this, methodName);
		}

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Host.Resume (this, routine);
			return new Coroutine ();
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public class Coroutine
	{
	}

	public class WaitForEndOfFrame
	{
	}

	[System.AttributeUsage (System.AttributeTargets.Class)]
	public class ExecuteInEditMode : System.Attribute
	{
	}
}
