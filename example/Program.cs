using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the engine's part: registers the scenes, loads Menu, runs the player loop on the commands
/// typed one a line, and after each shows what the last frame drew, the objects in the scene and
/// what the game did. The saved prefs are kept at the end, as the engine does at quit.
/// </summary>
public static class Program {

	const string commands = "commands: tap X Y | drag X | key Escape | wait S | catch | miss";

	public static void Main () {
		PlayerPrefs.Open (Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "birds", "playerprefs"));
		Scenes.Register ();
		Application.LoadLevel ("Menu");
		Engine.Frame ();
		Engine.Frame ();
		Show ();
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			float[] number = word.Skip (1).Select (w => float.TryParse (w, out float n) ? n : float.NaN).ToArray ();
			bool known = !number.Any (float.IsNaN);
			GameObject bird = Engine.objects.FirstOrDefault (o => o.GetComponent<KillBirdy> () != null); //The oldest bird.
			switch (word.FirstOrDefault () + word.Length) {
			case "tap3" when known:
				Engine.Tap (new Vector2 (number[0], number[1]));
				break;
			case "drag2" when known:
				Engine.Touch (new Vector2 (number[0], 0), TouchPhase.Moved);
				break;
			case "key2" when Enum.TryParse (word[1], out KeyCode key):
				Engine.Key (key);
				known = true;
				break;
			case "catch1":
			case "miss1":
				if (bird != null) {
					Engine.Contact (Engine.objects.First (o => o.name == (word[0] == "catch" ? "Player" : "Ground")), bird);
				}
				break;
			case "wait2" when known:
				break;
			default:
				known = false;
				break;
			}
			if (!known) {
				Console.WriteLine (commands);
			} else if (Engine.Run (word[0] == "wait" ? number[0] : 0)) {
				Engine.Frame (); //Let the loaded scene draw.
			}
			Show ();
		}
		PlayerPrefs.Save ();
	}

	static void Show () {
		foreach (string done in Engine.events) {
			Console.WriteLine (done);
		}
		Engine.events.Clear ();
		foreach (var item in Engine.drawn) {
			Console.WriteLine (item.kind + " \"" + item.text.Replace ("\n", "\\n") + "\" " + item.rect);
		}
		foreach (GameObject shown in Engine.objects) {
			Console.WriteLine (shown.name + " " + shown.transform.position + (shown.GetComponent<SpriteRenderer> () is SpriteRenderer renderer ? " " + renderer.sprite.name : ""));
		}
		Console.WriteLine ();
	}
}
