// Stand-in for the Unity engine: saved ints, kept in the file the host opens (none, in memory only, by default).
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

public static class PlayerPrefs {

	static string file;
	static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

	/// <summary>
	/// Host: reads the prefs kept in path, or starts empty when it is null or not there yet.
	/// </summary>
	public static void Open (string path) {
		file = path;
		ints.Clear ();
		if (File.Exists (path)) {
			foreach (string[] pair in File.ReadAllLines (path).Select (line => line.Split ('\t'))) {
				ints[pair[0]] = int.Parse (pair[1]);
			}
		}
	}

	public static bool HasKey (string key) {
		return ints.ContainsKey (key);
	}

	public static int GetInt (string key) {
		return ints.GetValueOrDefault (key);
	}

	public static void SetInt (string key, int value) {
		ints[key] = value;
	}

	public static void Save () {
		if (file != null) {
			Directory.CreateDirectory (Path.GetDirectoryName (file));
			File.WriteAllLines (file, ints.Select (pair => pair.Key + "\t" + pair.Value));
		}
	}
}
