// Stand-in for the Unity engine: an image asset, known here by its name.
namespace UnityEngine;

public class Sprite : Object {
}
