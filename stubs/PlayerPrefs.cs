// Stand-in for UnityEngine.PlayerPrefs: saved whole numbers by key. In memory, and kept in a file
// when the host names one with Load, so that a second run is a second launch.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int> ();
		static string file;

		public static void Load (string path)
		{
			file = path;
			values.Clear ();
			if (File.Exists (path))
				foreach (string line in File.ReadAllLines (path)) {
					int eq = line.LastIndexOf ('=');
					if (eq > 0)
						values [line.Substring (0, eq)] = int.Parse (line.Substring (eq + 1));
				}
		}

		public static int GetInt (string key)
		{
			int value;
			return values.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
			Save ();
		}

		public static void DeleteAll ()
		{
			values.Clear ();
			Save ();
		}

		public static void Save ()
		{
			if (file == null)
				return;
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, int> pair in values)
				lines.Add (pair.Key + "=" + pair.Value);
			File.WriteAllLines (file, lines);
		}
	}
}
