// Stand-in for the Unity engine's PlayerPrefs: ints, floats and strings kept in a text file, at the
// path in the environment variable PLAYER_PREFS, else playerprefs.txt in the working folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static string path
		{
			get { return Environment.GetEnvironmentVariable("PLAYER_PREFS") ?? "playerprefs.txt"; }
		}

		static Dictionary<string, string> all
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, string>();
				if (!File.Exists(path)) return values;
				foreach (string line in File.ReadAllLines(path))
				{
					int tab = line.IndexOf('\t');
					if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
				}
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			string v;
			return all.TryGetValue(key, out v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			all[key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static float GetFloat(string key, float defaultValue = 0)
		{
			string v;
			return all.TryGetValue(key, out v) ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static void SetFloat(string key, float value)
		{
			all[key] = value.ToString("R", CultureInfo.InvariantCulture);
		}

		public static string GetString(string key, string defaultValue = "")
		{
			string v;
			return all.TryGetValue(key, out v) ? v : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			// Newlines become spaces here because each entry is one line of the file; Unity stores
			// the string as given.
			all[key] = value.Replace("\n", " ");
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in all) lines.Add(pair.Key + "\t" + pair.Value);
			File.WriteAllLines(path, lines);
		}
	}
}
