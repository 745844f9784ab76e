// Stand-in for the Unity engine: random numbers.
namespace UnityEngine;

public static class Random {

	public static float Range (float min, float max) {
		return min + (float)System.Random.Shared.NextDouble () * (max - min);
	}
}
