using UnityEngine;
using System.Collections;
/// <summary>
/// Moves itself to a random X each frame and spawns a birdy every secondsBetweenSpawn while
/// spawnyes holds.
/// </summary>
public class SpawnObject : MonoBehaviour {

	private Vector3 startPosition; //startposition of newobject
	public GameObject birdy; //Object to spawn
	private float newXPos = -10f; //Used for X-axis position.
	private float secondsBetweenSpawn = 0.5f; //Time between spawn in seconds
	private float timeSinceSpawn; 
	private float lastSpawnTime;
	public static bool spawnyes = true; //When true the spawn function will run.
	public static float newLevel = 50; //Score to kick new level.
	public static bool waityes; //Will run the same command as spawnyes. for a dilayed spawn.

	public int spawnedBirds = 0; //Spawned birds. The level kicks this.

	void Start () {
		startPosition = transform.position; //Sets the newobjects startposition to the objects startpostition.
		spawnyes = true; //A pause cut short by a scene load never ends its coroutine, so a new level clears it here.
		waityes = false;
	}
	
	void Update () {
		newXPos = Random.Range (-3f, 3f); //Randoms a new position between -3 and 3 on the X-axis. This is used so it won'nt spawn at one direct point.
		transform.position = new Vector3 (newXPos, startPosition.y, startPosition.z); //Position of the newbird before it enters the game space.
		timeSinceSpawn = Time.time - lastSpawnTime; //Time passed since the last spawn.
		if (timeSinceSpawn >= secondsBetweenSpawn) { //If enough time has passed since the last spawn
			lastSpawnTime = Time.time; //current time addapts to time used in game
			timeSinceSpawn = 0; //Time before new spawn is 0
			if (spawnyes) { //If spawn yes is true
				spawnObject(); //then run spawnobject function
			} 
		}
		// Exact equality on a float threshold: with newLevel 50 it fires when spawnedBirds reaches
		// 49, then newLevel becomes 100, next at 99.
		if (spawnedBirds == newLevel - 1) { //If the spawned birds equals the new level score that unlocks next level - 1.
			// Each level under score 130 cuts the interval by 0.1; starting at 0.5, five such cuts
			// reach zero, so spawning happens every frame.
			if (DestroyAddPoints.myScore <= 130) {
				secondsBetweenSpawn -= 0.1f; //The newbirds are speeding up to 130 score
			}
			newLevel = newLevel + 50; //And we unlock new level by increaing the newLevelscore by 50.
			waityes = true; //Sets waityes true. Used to stop spawning during a new level.
		}
	}

	private void spawnObject () {
		
		// waityes stays true until the coroutine ends, but spawnyes is cleared at once, so only
		// one pause starts per level.
		if (waityes) { //When waityes is true:
			Debug.Log ("Starting " + Time.time); //Debug at what time we start our coroutine
			StartCoroutine(WaitAndPrint(4.0f)); //Wait for the spawn to stop during the number of seconds.
			Debug.Log ("Before WaitAndPrint Finishes " + Time.time); //Debug the time after the coroutine has been started
		}
		GameObject spawnedObject = Instantiate (birdy); //Spawns a new birdy
		spawnedObject.transform.position = transform.position; //Spawned instance from our code is transformed directly to our spawn position.
		spawnedBirds ++; //And spawned birds are counted by 1.
	}

	/// <summary>
	/// Pauses spawning for waitTime seconds of scaled time, so it stalls while timeScale is 0.
	/// </summary>
	IEnumerator WaitAndPrint(float waitTime) { //This is the coroutine, waitAndPrint with a specified time for stopping the spawn.
		spawnyes = false; //When a new level starts it will stop spawning and will go on for the amount of seconds inbetween the brackets.
		yield return new WaitForSeconds(waitTime); //So we stop on here.
		Debug.Log("WaitAndPrint " + Time.time); //Then we debug at what time we are done with the function
		spawnyes = true; //When we are done with the wait, we will resume spawning.
		waityes = false; //Will not run the same command anymore and we wont get a debug infinitely.
	}

}
