// Stand-in for the Unity engine (UnityEngine.PlayerPrefs), written for this project: not Unity's
// code. Save writes PlayerPrefs.txt in the working folder, one "key<TAB>value" a line; the next
// start reads it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class PlayerPrefs {
		static readonly string file = Path.Combine(Environment.CurrentDirectory, "PlayerPrefs.txt");
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs {
			get {
				if (prefs == null) {
					prefs = new Dictionary<string, string>();
					if (File.Exists(file)) {
						foreach (string line in File.ReadAllLines(file)) {
							string[] pair = line.Split('\t', 2);
							prefs[pair[0]] = pair[1];
						}
					}
				}
				return prefs;
			}
		}

		public static int GetInt(string key, int defaultValue) {
			// Ints and strings share one store, so GetInt also reads a numeric string set by
			// SetString, unlike Unity, which keeps the types apart.
			return Prefs.TryGetValue(key, out string value) && int.TryParse(value, out int i) ? i : defaultValue;
		}

		public static void SetInt(string key, int value) {
			Prefs[key] = value.ToString();
		}

		public static string GetString(string key) {
			return GetString(key, string.Empty);
		}

		public static string GetString(string key, string defaultValue) {
			return Prefs.TryGetValue(key, out string value) ? value : defaultValue;
		}

		public static void SetString(string key, string value) {
			Prefs[key] = value;
		}

		public static void Save() {
			File.WriteAllLines(file, Prefs.Select(p => p.Key + "\t" + p.Value));
		}

		public static void DeleteAll() {
			prefs = new Dictionary<string, string>();
		}
	}
}
