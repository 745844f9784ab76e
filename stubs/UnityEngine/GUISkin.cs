// Stand-in for the Unity engine: a GUI skin asset.
namespace UnityEngine;

public class GUISkin : Object {
}
