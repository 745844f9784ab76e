using UnityEngine;
using System.Text.RegularExpressions;

/// <summary>
/// Twitter share button shown only after game over, using the score of this run.
/// </summary>
public class ShareOnGameOver : MonoBehaviour {

	/* Used Variables */
	//Gui Styles
	public GUIStyle twitterStyle;
	public GUIStyle textStyle;
	public GUIStyle boxStyle;
	//Strings
	public string website = "twitter";
	public string url = "play.google.com/store/apps/details?id=com.BrasaVio.FallFlappyFall";
	public string appname = "Fall%20Flappy%20Fall";
	public string hashtags = "FallFlappyFall%2CFlappyFall";
	public string scoree;
	/// <summary>
	/// Placeholders are replaced in place, so after the first game-over frame the template no
	/// longer holds them.
	/// </summary>
	private string startURL = "https://twitter.com/share?hashtags=&original_referer=http%3A%2F%2F[url]%2F&text=I%20caught%20[scoree]%20birds!%20Can%20you%20beat%20me%20at%20[name]?!%20%23FallFlappyFall%20%23FlappyFall%0A%0A&tw_p=tweetbutton&url=http%3A%2F%2F[url]";
	private string endURL; //string for final result

	void Start () {
		
	}

	void OnGUI () {
		if (MovePlayer.gameOver == 1) { //If the player is hit by a birdy.
			textStyle.fontSize = Screen.width / 16; //font size
			GUI.Box (new Rect (0, Screen.height / 2 + Screen.height / 5, Screen.width, Screen.height / 5), string.Empty, boxStyle); //Gui box for text
			GUI.Label (new Rect (Screen.width / 2 - Screen.width / 10, Screen.height / 2 + Screen.height / 5, 30, 20), "Share your score:", textStyle); //Gui text.
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 10, Screen.height / 2 + Screen.height / 4, Screen.height / 8, Screen.height / 8), string.Empty, twitterStyle)) { //Creating a button
				Application.OpenURL(endURL); //Open the end url when pressing the button.
			}
		}
	
	
	}

	void Update () {
		if (MovePlayer.gameOver == 1) { //Only update when gameOver is 1.
			// Runs every frame during game over; later frames find no placeholders left, so the
			// first frame's score stays in the link.
			scoree = string.Empty + DestroyAddPoints.myScore; //Use the DestroyAddPoints.myScore as score for the tweet
			startURL = Regex.Replace (startURL, @"\[scoree]", scoree); //Collect variables for the startURL
			startURL = Regex.Replace (startURL, @"\[url]", url);
			startURL = Regex.Replace (startURL, @"\[name]", appname);
			// The template's hashtags parameter is empty and has no [hashtags] placeholder, so
			// this replacement never matches.
			startURL = Regex.Replace (startURL, @"\[hashtags]", hashtags); //And the hashtags.
			endURL = startURL; //Transform the startURL to the endURL which will be used as a clickaction.
		}
	}
}
