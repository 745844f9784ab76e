/*
 * Shows the saved best score and returns to the menu scene from a button or the Escape key. Start
 * reads the stored value once, and OnGUI redraws it each frame with sizes scaled to the screen.
 */
using UnityEngine;

public class HighScore : MonoBehaviour {

	public GUIStyle scoreStyle;
	public GUIStyle highScoreStyle;
	private static string key = "highscore";
	public static int highScore;
	public GUISkin guiSkin;

	void Start () {
		highScore = PlayerPrefs.GetInt (key);
		if (guiSkin == null) { 
			Debug.Log ("GUISkin is not set."); 
		}
	}

	void OnGUI (){
		GUI.skin = guiSkin;

		scoreStyle.fontSize = Screen.height / 12;
		scoreStyle.normal.textColor = Color.white;
		highScoreStyle.fontSize = Screen.width / 16;
		highScoreStyle.padding.top = Screen.width / 32;
		GUI.Label (new Rect (Screen.width / 2 - Screen.height / 48 / 4, Screen.height / 4, 0, 0), "Highscore:\n" + highScore, scoreStyle );

		if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height - Screen.height / 2, Screen.width / 2, Screen.width / 8), "Menu", highScoreStyle)) {
			// Clears the game-over flag and restores time scale, which game over sets to 0,
			// because both persist across scene loads.
			MovePlayer.gameOver = 0;
			Application.LoadLevel ("Menu");
			Time.timeScale = 1;
		}
	}

	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			MovePlayer.gameOver = 0;
			Application.LoadLevel ("Menu");
			Time.timeScale = 1;
		}
	}

}
