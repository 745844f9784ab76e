// Stand-in for the Unity engine: how GUI text is drawn.
namespace UnityEngine;

public class GUIStyle {

	public int fontSize;
	public GUIStyleState normal = new GUIStyleState ();
	public RectOffset padding = new RectOffset ();
}
