// Stand-in for the Unity engine: the host's side of it. The scene, the scenes a host registers, the
// player loop that calls the scripts, and the record of what a frame drew and what the game did.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine {

	public const float step = 1f / 64; //Seconds a frame, exact in binary.
	public static readonly List<GameObject> objects = new List<GameObject> ();
	public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> (); //How each scene is built.
	public static readonly List<string> events = new List<string> (); //Levels loaded, links opened, sounds played, quit.
	public static readonly List<(string kind, string text, Rect rect)> drawn = new List<(string, string, Rect)> ();
	public static bool quit;
	internal static string loading;
	static readonly List<(MonoBehaviour owner, IEnumerator routine, float at)> routines = new List<(MonoBehaviour, IEnumerator, float)> ();

	public static void Tap (Vector2 point) { //A tap at a GUI point (top left is 0, 0) for the next frame.
		GUI.tap = point;
	}

	public static void Touch (Vector2 position, TouchPhase phase) {
		Input.touches.Add (new Touch { position = position, phase = phase });
	}

	public static void Key (KeyCode key) {
		Input.keys.Add (key);
	}

	/// <summary>
	/// Two objects touch: each one's scripts get OnTriggerEnter2D with the other's collider, the first
	/// object's first. Physics does not step while time is stopped.
	/// </summary>
	public static void Contact (GameObject first, GameObject second) {
		if (Time.timeScale == 0) {
			return;
		}
		Send (first, "OnTriggerEnter2D", second.GetComponent<Collider2D> ());
		Send (second, "OnTriggerEnter2D", first.GetComponent<Collider2D> ());
	}

	/// <summary>
	/// Runs frames for at least the given seconds; true when the last one loaded a scene.
	/// </summary>
	public static bool Run (float seconds) {
		bool loaded = Frame ();
		for (float run = step; run < seconds; run += step) {
			loaded = Frame ();
		}
		return loaded;
	}

	/// <summary>
	/// One frame: Start on new scripts, Update, coroutines, OnGUI, then a level load. True when it
	/// loaded a scene.
	/// </summary>
	public static bool Frame () {
		Time.time += step * Time.timeScale;
		List<MonoBehaviour> scripts = objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
		foreach (MonoBehaviour script in scripts.Where (s => !s.started)) {
			script.started = true;
			Call (script, "Start");
		}
		Each (scripts, "Update");
		foreach (var routine in routines.ToList ()) {
			if (!objects.Contains (routine.owner.gameObject)) {
				routines.Remove (routine);
			} else if (Time.time >= routine.at) {
				routines.Remove (routine);
				Resume (routine.owner, routine.routine);
			}
		}
		drawn.Clear ();
		Each (scripts, "OnGUI");
		GUI.tap = null;
		Input.touches.Clear ();
		Input.keys.Clear ();
		string level = loading;
		loading = null;
		if (level == null) {
			return false;
		}
		if (!scenes.TryGetValue (level, out Action build)) {
			events.Add ("no scene named " + level);
			return false;
		}
		objects.Clear ();
		routines.Clear ();
		events.Add ("load " + level);
		build ();
		return true;
	}

	/// <summary>
	/// Runs a coroutine to its next yield; a WaitForSeconds holds it for that much scaled time.
	/// </summary>
	internal static void Resume (MonoBehaviour owner, IEnumerator routine) {
		if (routine.MoveNext ()) {
			routines.Add ((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}
	}

	static void Each (List<MonoBehaviour> scripts, string message) {
		foreach (MonoBehaviour script in scripts.Where (s => objects.Contains (s.gameObject))) {
			Call (script, message);
		}
	}

	static void Send (GameObject target, string message, object argument) {
		foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour> ().ToList ()) {
			Call (script, message, argument);
		}
	}

	static void Call (MonoBehaviour script, string message, params object[] arguments) {
		MethodInfo method = script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		method?.Invoke (script, arguments);
	}
}
