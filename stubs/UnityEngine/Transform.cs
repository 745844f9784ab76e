// Stand-in for the Unity engine: where a GameObject is.
namespace UnityEngine;

public class Transform : Component {

	public Vector3 position { get; set; }
}
