// Stand-in for the Unity engine: shows a sprite.
namespace UnityEngine;

public class SpriteRenderer : Component {

	public Sprite sprite;
}
