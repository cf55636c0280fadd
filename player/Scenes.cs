// The start's part of the engine: builds what each scene file would hold, the objects that the
// scripts look up by name and the public fields that the editor would set; nothing else.
using UnityEngine;

public static class Scenes {

	/// <summary>
	/// Boot hands this to Application.build, and Engine.Frame calls it after a requested LoadLevel,
	/// once every object not kept by DontDestroyOnLoad is removed; an unlisted name builds nothing.
	/// </summary>
	public static void Build(string level) {
		switch (level) {
			case "Menu": Menu(); break;
			case "Settings": Settings(); break;
			case "Selecter": Selecter(); break;
			case "Game": Game(); break;
		}
	}

	static void Menu() {
		// Tests reach the Game script through the object named Main Camera.
		GameObject scene = Scene<Menu>("Main Camera", null);
		Label("Title", scene);
		Button("PlayBtn", scene);
		Button("SettingsBtn", scene);
	}

	static void Settings() {
		GameObject scene = Scene<Settings>("Main Camera", null);
		Button("SoundBtn", scene);
		Button("MusicBtn", scene);
		Slider("SoundSlider", scene);
		Slider("MusicSlider", scene);
		Button("BackBtn", scene);
	}

	static void Selecter() {
		GameObject scene = Scene<Selecter>("Main Camera", null);
		Label("Title", scene);
		Label("tutorial", scene);
		for (int i = 1; i <= 6; i++) {
			Button("PlayBtnFig" + i, scene);
			// Each figure gets a particle object, ps1 to ps6, emitting by default; its Renderer
			// lets Screen list it.
			Part<Renderer>(Part<ParticleSystem>(new GameObject("ps" + i, scene)));
		}
		Button("BackBtn", scene);
	}

	static void Game() {
		GameObject scene = Scene<Game>("Main Camera", null);
		Game game = scene.GetComponent<Game>();
		MButton pauseBtn = Button("PauseBtn", scene);
		Label("progress", scene).text = "0%";
		game.sounds = Sound("sounds", scene);

		// Built inactive, so its scripts don't start and Step can't reach it until it is
		// activated; the Collider lets "click tutorial" reach it.
		GameObject tutorial = Inactive(new GameObject("tutorial", scene));
		Part<Renderer>(Part<Collider>(tutorial));
		tutorial.AddComponent<tutorialOff>().tutorial = tutorial;
		foreach (string name in new[] { "startHere", "100%", "move", "play" }) Label(name, tutorial);
		game.tutorual = game.tutorial_layer = tutorial;

		MSprite[] levels = new MSprite[6];
		for (int i = 0; i < 6; i++) {
			// Levels start inactive, and all six share the point names 1 to 12 and block; Step
			// takes the first active object of a name, so a typed touch lands in the shown level.
			levels[i] = Sprite<MSprite>(Inactive(new GameObject("level" + (i + 1), scene)));
			for (int point = 1; point <= 12; point++) {
				Part<tourchScript>(Part<Collider>(Part<Renderer>(new GameObject(point.ToString(), levels[i].gameObject))));
			}
			Part<block>(Part<Collider>(Part<Renderer>(new GameObject("block", levels[i].gameObject))));
		}
		game.level1 = levels[0]; game.level2 = levels[1]; game.level3 = levels[2];
		game.level4 = levels[3]; game.level5 = levels[4]; game.level6 = levels[5];

		// Both overlays are scene scripts under this object, each with its own back, sounds and
		// three buttons of the same names; MScene's lookups stay within each one's children.
		GameObject pause = Scene<MPause>("pause", scene);
		Overlay(pause);
		pause.GetComponent<MPause>().pause = pauseBtn;
		pause.GetComponent<MPause>().textLabel = Label("textLabel", pause);
		game.pause = pause;

		GameObject finish = Scene<MFinish>("finish", scene);
		Overlay(finish);
		finish.GetComponent<MFinish>().textLabel = Label("textLabel", finish);
		game.finish = finish;
	}

	/// <summary>A scene script's object, with its background and its two button sounds.</summary>
	static GameObject Scene<T>(string name, GameObject parent) where T : MScene, new() {
		GameObject scene = new GameObject(name, parent);
		scene.AddComponent<T>().back = Sprite<MSprite>(new GameObject("back", scene)).gameObject;
		Sound("UpSnd", scene);
		Sound("DownSnd", scene);
		return scene;
	}

	static void Overlay(GameObject overlay) {
		foreach (string name in new[] { "MenuButton", "Resume", "Replay" }) Button(name, overlay);
	}

	static MButton Button(string name, GameObject parent) {
		GameObject button = new GameObject(name, parent);
		// Step targets only objects with an enabled Collider, and Screen lists only those with a
		// Renderer, which Sprite adds.
		Part<Collider>(button);
		return Sprite<MButton>(button);
	}

	static MLabel Label(string name, GameObject parent) {
		GameObject label = new GameObject(name, parent);
		Part<TextMesh>(label);
		return Sprite<MLabel>(label);
	}

	static MSlider Slider(string name, GameObject parent) {
		MSlider slider = Sprite<MSlider>(Part<Collider>(new GameObject(name, parent)));
		// At 800 pixels high and orthographic size 5 a pixel is 0.0125 units, so 4 units span 320
		// pixels; with the slider at x 0, a drag to pixel 160 (world -1) gives (-1 + 2) / 4 =
		// 0.25.
		slider.width = 4;
		return slider;
	}

	static MSound Sound(string name, GameObject parent) {
		GameObject sound = new GameObject(name, parent);
		// A missing file gives a null clip, which AudioSource.Play prints as (no clip).
		sound.AddComponent<AudioSource>().clip = Resources.Load("sounds/" + name) as AudioClip;
		return sound.AddComponent<MSound>();
	}

	static T Sprite<T>(GameObject o) where T : MSprite, new() {
		Part<Renderer>(o);
		return o.AddComponent<T>();
	}

	static GameObject Part<T>(GameObject o) where T : Component, new() {
		o.AddComponent<T>();
		return o;
	}

	static GameObject Inactive(GameObject o) {
		o.SetActive(false);
		return o;
	}
}
