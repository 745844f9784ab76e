// Stand-in for the Unity engine: keys; Escape is a phone's back key.
namespace UnityEngine;

public enum KeyCode {
	Escape
}
