using UnityEngine;

/// <summary>
/// The music, looped on the application's object across scenes; volume reaches it while it plays.
/// </summary>
public class MMusic : MonoBehaviour {
	static AudioSource music;
	static float _volume = 1;

	public static float volume {
		get { return _volume; }
		set {
			_volume = value;
			if (music != null) music.volume = value;
		}
	}

	void Start() {
		music = GetComponent<AudioSource>();
		music.clip = Resources.Load("sounds/music") as AudioClip;
		music.loop = true;
		music.volume = _volume;
		music.Play();
	}
}
