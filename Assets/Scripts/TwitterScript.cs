using UnityEngine;
using System.Text.RegularExpressions;

/// <summary>
/// Twitter share for the saved best score, built once on Start.
/// </summary>
public class TwitterScript : MonoBehaviour {

	/* Used variables */
	//Gui Styles
	public GUIStyle twitterStyle;
	//Strings
	public string highScore;
	public string website = "twitter"; //Site to change to, use in case of error
	public string url = "play.google.com/store/apps/details?id=com.BrasaVio.FallFlappyFall"; // The android market url for the twitter message.
	public string appname = "Fall%20Flappy%20Fall"; // Name of the application
	public string hashtags = "FallFlappyFall%2C%20FlappyFall"; // A lovely hashtag with %2C as comma and %20 as whitespace.
	private string key = "highscore"; // The highscore
	/// <summary>
	/// The text uses [highscore], [name] and [url] twice; Regex.Replace substitutes every match, so
	/// both url spots are filled.
	/// </summary>
	private string startURL = "https://twitter.com/share?hashtags=&original_referer=http%3A%2F%2F[url]%2F&text=My%20highscore%20is%20[highscore]!%20Can%20you%20beat%20me%20at%20[name]?!%20%23FallFlappyFall%20%23FlappyFall%0A%0A&tw_p=tweetbutton&url=http%3A%2F%2F[url]"; //Used to collect score and show clickable url. Most of the commands on this url will not ever be used but keeps the correct format
	private string endURL; //string for endURL, thus the clickable url.

	void Start () {
		// A score saved after this scene starts is not reflected until the scene reloads.
		highScore = string.Empty + PlayerPrefs.GetInt(key); //store the score in a string.
		startURL = Regex.Replace(startURL, @"\[highscore]", highScore); //Replace all placeholders in the startURL
		startURL = Regex.Replace(startURL, @"\[url]", url);
		startURL = Regex.Replace(startURL, @"\[name]", appname);
		startURL = Regex.Replace(startURL, @"\[hashtags]", hashtags);
		endURL = startURL;
		Debug.Log ("This is the used URL:" + endURL);
	}

	void OnGUI () {
		// Sized from screen height so the button stays square on any aspect ratio.
		if (GUI.Button(new Rect(Screen.width / 4, Screen.height / 2 + Screen.height / 4, Screen.height / 8, Screen.height / 8), string.Empty, twitterStyle)) { //Creating a button
			Application.OpenURL(endURL); //When the button is pressed the end url will open and share the information pre-created.
		}
	}

	void Update () {
		
	}
}
