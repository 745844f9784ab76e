// Stand-in for the Unity engine: saved ints, kept in the file the host opens (none, in memory only, by default).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

public static class PlayerPrefs {

	static string file;
	static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
	internal static bool loading; //While the engine loads a script, which must read prefs in Start instead.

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
		if (loading) {
			throw new InvalidOperationException ("PlayerPrefs read while a script loads; read it in Start.");
		}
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
