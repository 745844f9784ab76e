// Stand-in for the Unity engine: level loads, quit and links, recorded for the host (no browser here).
namespace UnityEngine;

public static class Application {

	public static void LoadLevel (string name) { //The scene is replaced at the end of the frame.
		Engine.loading = name;
	}

	public static void Quit () {
		Engine.quit = true;
		Engine.events.Add ("quit");
		PlayerPrefs.Save ();
	}

	public static void OpenURL (string url) {
		Engine.events.Add ("open " + url);
	}
}
