// Stand-in for the Unity engine: the base of engine objects, with Instantiate and Destroy.
namespace UnityEngine;

public class Object {

	public string name;

	/// <summary>
	/// Copies a GameObject with its components into the scene; only GameObjects are copied here.
	/// </summary>
	public static T Instantiate<T> (T original) where T : Object {
		GameObject source = original as GameObject;
		GameObject copy = new GameObject (source.name + "(Clone)");
		copy.transform.position = source.transform.position;
		foreach (Component component in source.components) {
			copy.Add (component.Copy ());
		}
		return copy as T;
	}

	public static void Destroy (Object obj) {
		Engine.objects.Remove (obj as GameObject);
	}
}
