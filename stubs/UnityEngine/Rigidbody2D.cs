// Stand-in for the Unity engine: a 2D body; no gravity or collisions are simulated here.
namespace UnityEngine;

public class Rigidbody2D : Component {

	public float mass = 1;
}
