// Stand-in for the Unity engine: a finger on the screen, in screen points (bottom left is 0, 0).
namespace UnityEngine;

public struct Touch {

	public Vector2 position;
	public TouchPhase phase;
}
