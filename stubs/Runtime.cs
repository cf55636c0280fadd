// Stand-in for the engine (UnityEngine), which can't be had here: the application, time, input,
// screen and camera, log, random numbers, PlayerPrefs, Resources and the value types. Only what
// the project calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {

public enum SystemLanguage { English }
public enum KeyCode { Escape }

public static class Application {
	public static SystemLanguage systemLanguage = SystemLanguage.English;
	public static string loadedLevelName;
	/// <summary>Set by Quit; the host ends when it sees it.</summary>
	public static bool quit;
	/// <summary>The host's part: builds what a level's scene holds.</summary>
	public static Action<string> build;
	internal static string pending;

	/// <summary>Takes effect at the end of the frame.</summary>
	public static void LoadLevel(string name) { pending = name; }
	public static void Quit() { quit = true; }
}

public static class Time {
	public static float timeScale = 1;
}

public static class Input {
	/// <summary>Set by the host for one frame.</summary>
	public static KeyCode? keyDown;
	public static Vector3 mousePosition;
	public static bool GetKeyDown(KeyCode key) { return keyDown == key; }
}

public static class Screen {
	public static int width = 480;
	public static int height = 800;
}

public class Camera {
	public static Camera main = new Camera();
	public float orthographicSize = 5;

	/// <summary>Orthographic: the screen's centre is the world's origin, its height 2 * orthographicSize.</summary>
	public Vector3 ScreenToWorldPoint(Vector3 p) {
		float unit = 2 * orthographicSize / Screen.height;
		return new Vector3((p.x - Screen.width * 0.5f) * unit, (p.y - Screen.height * 0.5f) * unit, p.z);
	}
}

public static class Debug {
	public static void Log(object message) { Console.WriteLine(message); }
}

public static class Random {
	static System.Random random = new System.Random();
	public static int Range(int min, int max) { return random.Next(min, max); }
}

/// <summary>Kept in a plain file of key-tab-value lines, read on first use and written by Save.</summary>
public static class PlayerPrefs {
	static string _path = "PlayerPrefs.txt";
	static Dictionary<string, string> values;

	/// <summary>Setting it reads the file anew, as a restart would.</summary>
	public static string path { get { return _path; } set { _path = value; values = null; } }

	static Dictionary<string, string> data {
		get {
			if (values == null) {
				values = new Dictionary<string, string>();
				if (File.Exists(_path)) {
					foreach (string line in File.ReadAllLines(_path)) {
						string[] cells = line.Split('\t');
						values[cells[0]] = cells[1];
					}
				}
			}
			return values;
		}
	}
	public static bool HasKey(string key) { return data.ContainsKey(key); }
	public static int GetInt(string key) { return int.Parse(data[key]); }
	public static float GetFloat(string key) { return float.Parse(data[key], CultureInfo.InvariantCulture); }
	public static void SetInt(string key, int value) { data[key] = value.ToString(); }
	public static void SetFloat(string key, float value) { data[key] = value.ToString(CultureInfo.InvariantCulture); }
	public static void Save() { File.WriteAllLines(_path, data.Select(p => p.Key + "\t" + p.Value)); }
}

/// <summary>Reads Resources/ beside the build by path without extension: .wav as AudioClip, else TextAsset.</summary>
public static class Resources {
	public static Object Load(string path) {
		string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
		string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
		if (file == null) return null;
		if (file.EndsWith(".wav")) return new AudioClip { name = Path.GetFileName(path) };
		return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) };
	}
	public static T Load<T>(string path) where T : Object { return Load(path) as T; }
}

public struct Vector2 {
	public float x, y;
	public static readonly Vector2 zero = new Vector2(0, 0);
	public Vector2(float x, float y) { this.x = x; this.y = y; }
}

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
}

public struct Rect {
	public float x, y, width, height;
	public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	public float xMax { get { return x + width; } }
	public float yMax { get { return y + height; } }
}
}
