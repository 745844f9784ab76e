using UnityEngine;
using System.Text.RegularExpressions;

/// <summary>
/// Builds a Facebook share link once on Start from the saved best score.
/// </summary>
public class FacebookScript : MonoBehaviour {

	/* Used variables */
	//GUIStyles
	public GUIStyle facebookStyle;
	public GUIStyle textStyle;
	public GUIStyle boxStyle;
	//Strings
	public string appid = "YOUR_FACEBOOK_APP_ID"; //The facebook app id used for the sharing of scores.
	public string highScore;
	public string website = "facebook"; //Which website to use when redirecting the sharing.
	public string url = "play.google.com/store/apps/details?id=com.BrasaVio.FallFlappyFall"; //The google play store url to redirect.
	public string appname = "Fall%20Flappy%20Fall"; //The app name but with %20 to pass the %20 as a space.
	public string picture = "https://lh5.ggpht.com/oGMvubDVXkiQzr2ndRFAXVuT1VAvvEhiD9RHfdSvMV-xTHVsvtiQT8-LXsergPY1lg=h900-rw"; //Url to the picture.
	private string key = "highscore"; //Take the int for score.
	/// <summary>
	/// Only the [url] placeholder occurs in this template, so the other replacements have no
	/// effect.
	/// </summary>
	private string startURL = "https://www.facebook.com/sharer/sharer.php?u=https://[url]"; //Used to construct the share url. Sharing url
	private string endURL; //EndURL

	void Start () {
		// GetInt returns 0 when no score is saved, so the text becomes "0".
		highScore = string.Empty + PlayerPrefs.GetInt(key); //Take the int value and with string.empty convert it to a string.
		// Regex.Replace treats the replacement as a pattern too, so a "$" in a value would be read
		// as a substitution.
		startURL = Regex.Replace(startURL, @"\[appid]", appid); //Replace the [appid] and other placeholders to the real variables in a describing order due to highscore.
		startURL = Regex.Replace(startURL, @"\[highscore]", highScore);
		startURL = Regex.Replace(startURL, @"\[url]", url);
		startURL = Regex.Replace(startURL, @"\[name]", appname);
		startURL = Regex.Replace(startURL, @"\[picture]", picture);
		endURL = startURL; //Debugging these for errors in the future.
		Debug.Log ("This is the used URL:" + endURL);
	}

	void OnGUI () {
		textStyle.fontSize = Screen.width / 16; //Font size
		GUI.Box (new Rect (0, Screen.height / 2 + Screen.height / 5, Screen.width, Screen.height / 5), string.Empty, boxStyle); //Gui box for text
		GUI.Label (new Rect (Screen.width / 2 - Screen.width / 10, Screen.height / 2 + Screen.height / 5, 30, 20), "Share your High Score:", textStyle); //Gui text.
		// Button is square, sized from screen height, placed from screen width center.
		if (GUI.Button(new Rect(Screen.width - Screen.width / 2, Screen.height / 2 + Screen.height / 4, Screen.height / 8, Screen.height / 8), string.Empty, facebookStyle)) { //Creating a button
			Application.OpenURL(endURL); //Open the end url when pressing the button.
		}
	}

	void Update () {
		
	}
}
