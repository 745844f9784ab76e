// Stand-in for the Unity engine: a GUIStyle's padding.
namespace UnityEngine;

public class RectOffset {

	public int top;
}
