using UnityEngine;

/// <summary>
/// Main menu; Escape quits, Start begins a fresh run.
/// </summary>
public class MenuScript : MonoBehaviour {

	public GUISkin guiSkin; //Public GUISkin.
	public GUIStyle nameStyle; //Declare style.
	public GUIStyle buttons; //Declare buttons.

	void Start () {
		if (guiSkin == null) { 
			Debug.Log ("GUISkin is null.");
		}	
	}

	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) { //If player presses back quit the application
			Application.Quit ();
		}
	}
	
	void OnGUI () { //We start with the GUI

		buttons.fontSize = Screen.width / 16;
		buttons.padding.top = Screen.width / 32;
		GUI.skin = guiSkin;
		// Statics outlive scenes, so score and newLevel are reset here before each run; otherwise
		// the previous run's values carry over.
		if (GUI.Button(new Rect(Screen.width / 2 - (Screen.width / 4), Screen.height / 2 - (Screen.width / 8), Screen.width / 2, Screen.width / 8), "Start", buttons)) { //Creates a button labled Start
			MovePlayer.gameOver = 0;
			Application.LoadLevel ("Level"); //Loads level 1
			Time.timeScale = 1; //Changes to 100% timescale
			DestroyAddPoints.myScore = 0; // Sets my score to 0
			SpawnObject.newLevel = 50; //Sets new level to 50
		} 
		if (GUI.Button(new Rect(Screen.width / 2 - (Screen.width / 4), Screen.height / 2, Screen.width / 2, Screen.width / 8), "Highscore", buttons)) { //Animates the highscore button
				Application.LoadLevel ("Highscore"); //Redirects the player to the highscore menu
		}
		nameStyle.fontSize = Screen.width / 6;
		// Width 30 and height 20 are smaller than the text, which the style draws unclipped.
		GUI.Label (new Rect (Screen.width / 2 - (Screen.width / 24), Screen.width / 25, 30, 20), "Fall\nFlappy\nFall", nameStyle); //This is the heading of the game
	}
}
