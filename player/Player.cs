// The start: does the engine's part. It loads Menu, then turns each typed line into the input the
// engine would deliver, runs one frame and prints the screen.
//   click NAME   press and release      touch NAME   the pointer enters
//   drag NAME X Y   dragged to screen point X,Y      back   the back key      quit
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class Player {

	public static void Main(string[] args) {
		Console.WriteLine(Boot(args.Length > 0 ? args[0] : "PlayerPrefs.txt"));
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit") {
			Console.WriteLine(Step(line));
		}
	}

	/// <summary>A start of the game over the given PlayerPrefs file; returns the screen.</summary>
	public static string Boot(string prefsPath) {
		PlayerPrefs.path = prefsPath;
		Application.build = Scenes.Build;
		Engine.Restart("Menu");
		return Screen();
	}

	/// <summary>One typed line, one frame; returns the screen.</summary>
	public static string Step(string line) {
		string[] words = line.Trim().Split(' ');
		string name = words.Length > 1 ? words[1] : "";
		GameObject target = GameObject.all.Find(o => o.name == name && o.activeInHierarchy && o.GetComponent<Collider>() != null && o.GetComponent<Collider>().enabled);
		Action input = null;
		switch (words[0]) {
			case "back":
				input = () => Input.keyDown = KeyCode.Escape;
				break;
			case "click":
				if (target != null) input = () => { target.SendMessage("OnMouseDown"); target.SendMessage("OnMouseUpAsButton"); };
				break;
			case "touch":
				if (target != null) input = () => target.SendMessage("OnMouseEnter");
				break;
			case "drag":
				if (target != null) input = () => {
					Input.mousePosition = new Vector3(float.Parse(words[2], CultureInfo.InvariantCulture), float.Parse(words[3], CultureInfo.InvariantCulture));
					target.SendMessage("OnMouseDrag");
				};
				break;
			default:
				return "type: click NAME, touch NAME, drag NAME X Y, back or quit";
		}
		if (input == null) return "nothing named " + name + " to touch here";
		Engine.Frame(input);
		return Screen();
	}

	/// <summary>The scene's name, then each object a person would see, with its text, an alpha
	/// below 1, a slider's value and particles emitting; objects under one parent share a line.</summary>
	public static string Screen() {
		StringBuilder screen = new StringBuilder("[" + Application.loadedLevelName + "]" + (Application.quit ? " quit" : ""));
		GameObject group = null;
		foreach (GameObject o in GameObject.all) {
			if (!o.activeInHierarchy || o.renderer == null || !o.renderer.enabled) continue;
			// One line for the objects that stand side by side under one parent.
			screen.Append((o.parent == group ? " | " : "\n  ") + o.name);
			group = o.parent;
			TextMesh text = o.GetComponent<TextMesh>();
			if (text != null) screen.Append(" \"" + (text.text ?? "").Replace("\n", "\\n") + "\"");
			MSprite sprite = o.GetComponent<MSprite>();
			if (sprite != null && sprite.alpha < 1) screen.Append(" alpha " + sprite.alpha);
			if (sprite is MSlider slider) screen.Append(" value " + slider.value.ToString("0.00", CultureInfo.InvariantCulture));
			ParticleSystem particles = o.GetComponent<ParticleSystem>();
			if (particles != null && particles.enableEmission) screen.Append(" emitting");
		}
		return screen.ToString();
	}
}
