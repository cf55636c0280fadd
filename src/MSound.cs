using UnityEngine;

/// <summary>
/// A sound: play() plays its object's clip at the volume that all sounds share.
/// </summary>
public class MSound : MonoBehaviour {
	public static float volume = 1;

	public void play() {
		AudioSource source = GetComponent<AudioSource>();
		source.volume = volume;
		source.Play();
	}
}
