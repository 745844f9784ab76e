// Stand-in for the Unity engine: an orthographic camera.
using System.Linq;

namespace UnityEngine;

public class Camera : Component {

	public float orthographicSize = 5; //Half the height the camera sees, in world units.

	/// <summary>
	/// Unity's Camera.main returns the first enabled camera tagged MainCamera. This stub takes any
	/// object's camera and ignores tags.
	/// </summary>
	public static Camera main => Engine.objects.Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null);

	public Vector3 ScreenToWorldPoint (Vector3 position) {
		float aspect = (float)Screen.width / Screen.height;
		Vector3 centre = transform.position;
		return new Vector3 (centre.x + (position.x / Screen.width * 2 - 1) * orthographicSize * aspect, centre.y + (position.y / Screen.height * 2 - 1) * orthographicSize, centre.z + position.z);
	}
}
