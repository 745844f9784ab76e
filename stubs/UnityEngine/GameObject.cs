// Stand-in for the Unity engine: an object of the scene holding components.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine;

public class GameObject : Object {

	public Transform transform;
	internal readonly List<Component> components = new List<Component> ();

	/// <summary>
	/// A new object is in the scene at once, as in the engine.
	/// </summary>
	public GameObject (string name) {
		this.name = name;
		transform = new Transform { gameObject = this };
		Engine.objects.Add (this);
	}

	public T GetComponent<T> () {
		return components.OfType<T> ().FirstOrDefault ();
	}

	/// <summary>
	/// Creates the component's GUIStyle fields as the engine's serializer does. As in the engine's
	/// load, the class's initializers run here, where PlayerPrefs may not be read.
	/// </summary>
	public T AddComponent<T> () where T : Component, new() {
		PlayerPrefs.loading = true;
		RuntimeHelpers.RunClassConstructor (typeof(T).TypeHandle);
		T component = new T ();
		PlayerPrefs.loading = false;
		foreach (FieldInfo field in typeof(T).GetFields ()) {
			if (field.FieldType == typeof(GUIStyle)) {
				field.SetValue (component, new GUIStyle ());
			}
		}
		return (T)Add (component);
	}

	internal Component Add (Component component) {
		component.gameObject = this;
		components.Add (component);
		return component;
	}
}
