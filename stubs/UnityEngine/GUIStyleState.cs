// Stand-in for the Unity engine: a GUIStyle's look in one state.
namespace UnityEngine;

public class GUIStyleState {

	public Color textColor;
}
