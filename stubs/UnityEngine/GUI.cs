// Stand-in for the Unity engine: the immediate GUI. What a frame draws is recorded for the host, as the
// renderer's stand-in, and a button answers a tap the host fed.
namespace UnityEngine;

public static class GUI {

	public static GUISkin skin;
	internal static Vector2? tap;

	public static void Label (Rect position, string text, GUIStyle style) {
		Engine.drawn.Add (("label", text, position));
	}

	public static void Box (Rect position, string text, GUIStyle style) {
		Engine.drawn.Add (("box", text, position));
	}

	public static bool Button (Rect position, string text, GUIStyle style) {
		Engine.drawn.Add (("button", text, position));
		return tap is Vector2 point && position.Contains (point);
	}
}
