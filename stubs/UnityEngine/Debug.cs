// Stand-in for the Unity engine: the log, printed.
namespace UnityEngine;

public static class Debug {

	public static void Log (object message) {
		System.Console.WriteLine ("log " + message);
	}
}
