// Stand-in for UnityEngine.Debug and Application: the log, printed and raised through Unity's
// log event, level loading (done by Host at the end of the frame), OpenURL and the frame rate.
using System;

namespace UnityEngine
{
	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Debug
	{
		public static void Log (object message)
		{
			Write (message, LogType.Log);
		}

		public static void LogError (object message)
		{
			Write (message, LogType.Error);
		}

		public static void LogException (Exception exception)
		{
			Write (exception.GetType ().Name + ": " + exception.Message + "\n" + exception.StackTrace, LogType.Exception);
		}

		static void Write (object message, LogType type)
		{
			string text = message == null ? "Null" : message.ToString ();
			Console.WriteLine (type == LogType.Log ? text : type + ": " + text);
			Application.LogMessage (text, type);
		}
	}

	public static class Application
	{
		public delegate void LogCallback (string condition, string stackTrace, LogType type);

		public static event LogCallback logMessageReceived;
		public static int targetFrameRate = -1;
		public static string loadedLevelName { get; internal set; }

		internal static void LogMessage (string text, LogType type)
		{
			if (logMessageReceived != null)
				logMessageReceived (text, "", type);
		}

		public static void LoadLevel (string name)
		{
			Host.pendingLevel = name;
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("Opening URL: " + url);
		}
	}
}
