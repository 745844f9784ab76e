using UnityEngine;

public class DestroyAddPoints : MonoBehaviour {

	public static int myScore = 0; //public static variable easily accessible by other scripts.
	public AudioClip catchSound;

	/// <summary>
	/// Every trigger contact counts one point and destroys whatever entered, so only catchable
	/// objects should reach this collider.
	/// </summary>
	void OnTriggerEnter2D (Collider2D collisionObject) {
		Destroy(collisionObject.gameObject); //Destroy touching object and treat the touching object as a game object
		myScore ++;							//Add 1 to the score
		GetComponent<AudioSource>().PlayOneShot(catchSound, 1f);
	}

}
