// Stand-in for the Unity engine: the base of the game's scripts, whose messages the player loop calls.
using System.Collections;

namespace UnityEngine;

public class MonoBehaviour : Component {

	internal bool started;

	public void StartCoroutine (IEnumerator routine) {
		Engine.Resume (this, routine);
	}
}
