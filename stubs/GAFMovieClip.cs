// Stand-in for the GAF animation player (GAF.Core.GAFMovieClip): a clip plays for its length on
// the game clock, then stops. There is no renderer, so nothing is drawn.
using UnityEngine;

namespace GAF.Core
{
	public class GAFMovieClip : MonoBehaviour
	{
		public float length = 0.5f;
		float startedAt = float.NegativeInfinity;

		public void play ()
		{
			startedAt = Time.time;
		}

		public void stop ()
		{
			startedAt = float.NegativeInfinity;
		}

		public bool isPlaying ()
		{
			return Time.time - startedAt < length;
		}
	}
}

namespace GAF.Loader
{
}
