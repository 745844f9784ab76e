using System;
using UnityEngine;

[Serializable]
public class MovePlayer : MonoBehaviour
{
	public static int gameOver; // 1 once a bird reaches the ground, 0 while a run goes on.

	public MovePlayer()
	{
		return;
	}

	public virtual void Start()
	{
		return;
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
		float mousex = mousePos.x;
		// Position is copied, edited and written back because transform.position returns a copy.
		Vector3 _position = transform.position;
		_position.x = mousex;
		transform.position = _position;
	}

	public virtual void Main()
	{
	}
}
