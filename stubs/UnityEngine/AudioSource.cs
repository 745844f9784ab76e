// Stand-in for the Unity engine: plays sounds, recorded for the host by the clip's name.
namespace UnityEngine;

public class AudioSource : Component {

	public void PlayOneShot (AudioClip clip, float volumeScale) {
		Engine.events.Add ("sound " + clip.name);
	}
}
