// Stand-in for the Unity engine: the touches and keys the host fed for this frame.
using System.Collections.Generic;

namespace UnityEngine;

public static class Input {

	internal static readonly List<Touch> touches = new List<Touch> ();
	internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();

	public static int touchCount => touches.Count;

	public static Touch GetTouch (int index) {
		return touches[index];
	}

	public static bool GetKeyDown (KeyCode key) {
		return keys.Contains (key);
	}
}
