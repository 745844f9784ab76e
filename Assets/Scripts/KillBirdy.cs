using UnityEngine;

public class KillBirdy : MonoBehaviour {

	public AudioClip killSound;
	public Sprite newSprite; //The killed bird sprite
	private SpriteRenderer myRenderer;

	/// <summary>
	/// Reacts only after gameOver is 1, swapping to the dead sprite and playing the kill sound.
	/// </summary>
	void OnTriggerEnter2D (Collider2D collisionObject) { //If you collider with the birdy...
		if (MovePlayer.gameOver == 0) { //.. and you are not already dead..
			return; //Then don't do anything.
		} else {
			myRenderer = gameObject.GetComponent<SpriteRenderer> (); //Change the sprite of the birdy that hit you
			myRenderer.sprite = newSprite; //The new sprite will be the deadbirdy sprite.
			GetComponent<AudioSource>().PlayOneShot(killSound, 1f);
		}
	}

	void Start () {

	}

	void Update () {
		// Runs every frame while the condition holds, so mass grows by 0.1 per frame, not once per
		// level.
		if (DestroyAddPoints.myScore > SpawnObject.newLevel && DestroyAddPoints.myScore >= 200) { //If you pass a level at a score of 200 or more.
			GetComponent<Rigidbody2D>().mass += 0.1f; //Then birdys become heavier.
		}
	}
}
