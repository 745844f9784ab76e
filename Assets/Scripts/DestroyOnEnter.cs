using UnityEngine;

public class DestroyOnEnter : MonoBehaviour {

	/// <summary>
	/// Read on Start, as the engine allows no PlayerPrefs in an initializer; OnGUI raises it from the
	/// live score until the save at game over.
	/// </summary>
	private static int highScore;
	public score script;

	//Different styles
	public GUIStyle gameoverStyle;
	public GUIStyle scoreStyle;
	public GUIStyle highScoreStyle;
	public GUIStyle buttons;
	public GUISkin guiSkin; //GUISkin used for styling buttons.

	void Start () {
		highScore = PlayerPrefs.GetInt ("highscore");
		if (guiSkin == null) {
			Debug.Log ("Skin is null."); //Debugs if there is no GUISkin for the buttons
		}
	}

	void Update () {
		// Time.timeScale is reset because the game-over path sets it to 0 and it would carry into
		// the loaded scene.
		if (Input.GetKeyDown (KeyCode.Escape)) { //If the player presses Esc it will go back to the menu
			MovePlayer.gameOver = 0;
			Application.LoadLevel ("Menu");
			Time.timeScale = 1;
		}
	}

	/// <summary>
	/// Freezes time and hands the current score to the score component on this same object, which
	/// must be present or GetComponent returns null.
	/// </summary>
	void OnTriggerEnter2D (Collider2D collisionObject) { //When something hits it the game is over
		MovePlayer.gameOver = 1;
		Time.timeScale = 0;
		script = gameObject.GetComponent<score> ();
		script.SetHighscore(DestroyAddPoints.myScore); //Set the new highscore
	}

	/// <summary>
	/// Runs every GUI event, so style sizes are recomputed from the screen each time rather than
	/// cached.
	/// </summary>
	void OnGUI () { //Need this to create the GUI.
		
		if (MovePlayer.gameOver == 0) {
			scoreStyle.fontSize = Screen.height / 18;
			highScoreStyle.fontSize = Screen.height / 25;
		} else {
			scoreStyle.fontSize = Screen.height / 10;
		}

		// Keeps the shown best score at least the current score before the save happens at game
		// over.
		if (DestroyAddPoints.myScore > highScore) {
			highScore = DestroyAddPoints.myScore;
		}
		scoreStyle.normal.textColor = Color.white;
		highScoreStyle.normal.textColor = Color.white;
		// Zero-size rects let the style draw unclipped text anchored at the given point.
		GUI.Label (new Rect (Screen.width / 2, Screen.width / 8, 0, 0), " " + DestroyAddPoints.myScore, scoreStyle);
		GUI.Label (new Rect(Screen.width / 2, 0, 0, 0), " Highscore: " + highScore, highScoreStyle );

		GUI.skin = guiSkin;
		buttons.fontSize = Screen.width / 16;
		buttons.padding.top = Screen.width / 32;
		gameoverStyle.fontSize = Screen.width / 8;
		gameoverStyle.normal.textColor = Color.white;
		if (MovePlayer.gameOver == 1) { //If you hit something this will show up.
			GUI.Label (new Rect (Screen.width / 2 - (Screen.width / 4), Screen.height / 2 - (Screen.width / 8), Screen.width / 2, Screen.width / 8), "Game Over", gameoverStyle );
			// Restart must reset the static score and the newLevel threshold, since statics
			// survive scene loads; the menu button below only resets gameOver.
			if (GUI.Button(new Rect(Screen.width / 2 - (Screen.width / 4), Screen.height / 2 + (Screen.width / 8), Screen.width / 2, Screen.width / 8), "Restart", buttons)) { 
				MovePlayer.gameOver = 0;
				Application.LoadLevel ("Level");
				Time.timeScale = 1;
				DestroyAddPoints.myScore = 0;
				SpawnObject.newLevel = 50;
			}
			if (GUI.Button(new Rect(Screen.width / 2 - (Screen.width / 4), Screen.height / 2 + (Screen.width / 8) + (Screen.width / 8), Screen.width / 2, Screen.width / 8), "Menu", buttons)) { //Same as above just goes back to menu.
				MovePlayer.gameOver = 0;
				Application.LoadLevel ("Menu");
				Time.timeScale = 1;
			}
		}
	}
}
