using UnityEngine;

public class score : MonoBehaviour {

	public static int myHighScore; //Initialize the variable that will carry the highscore.

	void Start () {
		myHighScore = 0; //Start at 0
	}

	public void SetHighscore(int value) { //Highscore
		string key = "highscore"; //The highscore.

		if (PlayerPrefs.HasKey (key)) { //If the key already is in the playerprefs
			// Equal scores also overwrite, which changes nothing.
			if (PlayerPrefs.GetInt(key) <= value) { //And the stored value is not higher than the new one
				PlayerPrefs.SetInt (key, value); //Store the new highscore
			}
			PlayerPrefs.Save (); //Then save
		} else {
			PlayerPrefs.SetInt (key, value); //If there is no PlayerPrefs, create one.
			PlayerPrefs.Save (); //Then save
		}
	}

}
