// Stand-in for the Unity engine: a phone's screen in portrait, of a fixed size.
namespace UnityEngine;

public static class Screen {

	public static int width => 480;
	public static int height => 800;
}
