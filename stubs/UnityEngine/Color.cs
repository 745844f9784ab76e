// Stand-in for the Unity engine: a colour.
namespace UnityEngine;

public struct Color {

	public float r, g, b, a;

	public static Color white => new Color { r = 1, g = 1, b = 1, a = 1 };
}
