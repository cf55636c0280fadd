using UnityEngine;

/// <summary>
/// The application: made on first use, it lives across scenes, keeps the profile and the level
/// state, applies the saved volumes and plays the music.
/// </summary>
public class MApplication : MonoBehaviour {

	/// <summary>The screen height the layout was made for.</summary>
	const float layoutHeight = 800;

	static MApplication _instance;
	public static MApplication instance {
		get {
			if (_instance == null) {
				GameObject go = new GameObject("MApplication");
				DontDestroyOnLoad(go);
				go.AddComponent<AudioSource>();
				go.AddComponent<MMusic>();
				_instance = go.AddComponent<MApplication>();
				MSound.volume = _instance.profile.soundVolume;
				MMusic.volume = _instance.profile.musicVolume;
			}
			return _instance;
		}
	}

	public BaseProfile profile = new BaseProfile();
	public int currentLevel;
	public bool lev1pass, lev2pass, lev3pass, lev4pass, lev5pass, lev6pass;

	public Rect viewArea { get { return new Rect(0, 0, Screen.width, Screen.height); } }
	public float scaleFactor { get { return Screen.height / layoutHeight; } }
}
