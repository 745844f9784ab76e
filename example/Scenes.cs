/*
 * Fills Engine.scenes with a builder for each of the three names that Application.LoadLevel may
 * ask for. Engine.Frame clears the scene and then calls the matching builder at the end of the
 * frame that asked. Every GameObject made here joins Engine.objects in its constructor, so a
 * builder's objects become the whole new scene, apart from any it removes again.
 */
using UnityEngine;

/// <summary>
/// The game's three scenes, built in code since scene files are not written here. Art, sounds and
/// skins are blank placeholders with a name.
/// </summary>
public static class Scenes {

	public static void Register () {
		Engine.scenes["Menu"] = () => new GameObject ("Menu").AddComponent<MenuScript> ().guiSkin = new GUISkin { name = "skin" };
		Engine.scenes["Level"] = Level;
		Engine.scenes["Highscore"] = () => {
			GameObject highscore = new GameObject ("Highscore");
			highscore.AddComponent<HighScore> ().guiSkin = new GUISkin { name = "skin" };
			highscore.AddComponent<TwitterScript> ();
			highscore.AddComponent<FacebookScript> ();
		};
	}

	static void Level () {
		// Camera.main finds this camera. With it at x, y 0, the screen's centre (240, 400) maps to
		// world (0, 0), and the 5 unit half height spans world y -5 to 5.
		new GameObject ("Main Camera").AddComponent<Camera> ().transform.position = new Vector3 (0, 0, -10);
		GameObject player = Place ("Player", -4);
		player.AddComponent<MovePlayer> ();
		player.AddComponent<DestroyAddPoints> ().catchSound = new AudioClip { name = "catch" };
		player.AddComponent<AudioSource> ();
		player.AddComponent<Collider2D> ();
		GameObject birdy = Place ("Birdy", 0); //The prefab, not in the scene.
		// Out of Engine.objects, the player loop never calls this object's scripts, while
		// Instantiate still copies its components.
		Engine.objects.Remove (birdy);
		KillBirdy kill = birdy.AddComponent<KillBirdy> ();
		kill.killSound = new AudioClip { name = "kill" };
		kill.newSprite = new Sprite { name = "deadbirdy" };
		birdy.AddComponent<SpriteRenderer> ().sprite = new Sprite { name = "birdy" };
		birdy.AddComponent<AudioSource> ();
		birdy.AddComponent<Rigidbody2D> ();
		birdy.AddComponent<Collider2D> ();
		Place ("Spawner", 6).AddComponent<SpawnObject> ().birdy = birdy;
		GameObject ground = Place ("Ground", -5);
		ground.AddComponent<DestroyOnEnter> ().guiSkin = new GUISkin { name = "skin" };
		ground.AddComponent<score> ();
		ground.AddComponent<Collider2D> ();
		new GameObject ("Share").AddComponent<ShareOnGameOver> ();
	}

	static GameObject Place (string name, float y) {
		GameObject placed = new GameObject (name);
		placed.transform.position = new Vector3 (0, y, 0);
		return placed;
	}
}
