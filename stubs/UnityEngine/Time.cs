// Stand-in for the Unity engine: game time, which the player loop advances by each frame's step times timeScale.
namespace UnityEngine;

public static class Time {

	public static float time { get; internal set; }
	public static float timeScale = 1;
}
