// Stand-in for the Unity engine: a 2D trigger; the host reports contacts through Engine.Contact.
namespace UnityEngine;

public class Collider2D : Component {
}
