// Stand-in for UnityEngine.Time, Screen and Camera: the game clock that Host steps, the screen
// size that the host sets (a 640x1136 phone unless told otherwise) and the main camera's aspect.
namespace UnityEngine
{
	public static class Time
	{
		internal static double clock;
		internal static double levelStart;

		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)clock; } }
		public static float timeSinceLevelLoad { get { return (float)(clock - levelStart); } }
	}

	public static class Screen
	{
		public static int width { get; private set; } = 640;
		public static int height { get; private set; } = 1136;

		public static void SetResolution (int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public class Camera
	{
		public static Camera main { get; } = new Camera ();

		public float aspect { get { return (float)Screen.width / Screen.height; } }
	}
}
