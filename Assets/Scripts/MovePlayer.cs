using UnityEngine;

public class MovePlayer : MonoBehaviour
{
	public static int gameOver; // 1 once a bird reaches the ground, 0 while a run goes on.

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Input.touchCount <= 0)
		{
			return;
		}
		if (Input.GetTouch(0).phase != TouchPhase.Moved)
		{
			return;
		}
		Vector3 mousePos = Input.GetTouch(0).position;
		// Touch z is zero, so with a perspective camera this maps to the camera position; x
		// follows the finger only orthographically.
		mousePos = Camera.main.ScreenToWorldPoint(mousePos);
		// Position is copied, edited and written back because transform.position returns a copy.
		Vector3 position = transform.position;
		position.x = mousePos.x;
		transform.position = position;
	}
}
