// Stand-in for the engine (UnityEngine), which can't be had here: objects with names, an active
// flag, parents and components, the messages the engine sends them, and its frame. Only what the
// project calls, plus the host's loop (Engine) that the start (player/) drives.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

public class Object {
	public virtual string name { get; set; }
	protected virtual bool gone { get { return false; } }

	// As in the engine, an object that was destroyed compares equal to null.
	public static bool operator ==(Object a, Object b) {
		bool aNull = a is null || a.gone, bNull = b is null || b.gone;
		return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
	}
	public static bool operator !=(Object a, Object b) { return !(a == b); }
	public override bool Equals(object o) { return o is Object other && this == other; }
	public override int GetHashCode() { return base.GetHashCode(); }

	public static void DontDestroyOnLoad(Object target) { ((GameObject)target).persistent = true; }
}

public class GameObject : Object {
	public static List<GameObject> all = new List<GameObject>();
	public GameObject parent;
	public List<Component> components = new List<Component>();
	public bool persistent, destroyed;
	public bool activeSelf { get; private set; } = true;
	protected override bool gone { get { return destroyed; } }

	public GameObject(string name, GameObject parent = null) {
		this.name = name;
		this.parent = parent;
		all.Add(this);
	}
	public bool activeInHierarchy { get { return activeSelf && (parent == null || parent.activeInHierarchy); } }
	public void SetActive(bool value) { activeSelf = value; }
	public bool IsChildOf(GameObject root) { return this == root || parent != null && parent.IsChildOf(root); }

	public T AddComponent<T>() where T : Component, new() {
		T component = new T();
		component.gameObject = this;
		components.Add(component);
		return component;
	}
	public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }
	public T GetComponent<T>() where T : Component { return GetComponent(typeof(T)) as T; }
	public Renderer renderer { get { return GetComponent<Renderer>(); } }

	/// <summary>Active objects only, as in the engine.</summary>
	public static GameObject Find(string name) { return all.Find(o => o.name == name && o.activeInHierarchy); }

	/// <summary>Calls the method of that name on each component: the most derived one, private or not.</summary>
	public void SendMessage(string message) {
		foreach (Component c in components.ToArray()) {
			Engine.Send(c, message);
		}
	}
}

public class Component : Object {
	public GameObject gameObject;
	public bool enabled = true;
	internal bool started;
	public override string name { get { return gameObject.name; } }
	protected override bool gone { get { return gameObject.destroyed; } }

	public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	public T[] GetComponentsInChildren<T>(bool includeInactive) {
		List<T> found = new List<T>();
		foreach (GameObject o in GameObject.all) {
			if (o.IsChildOf(gameObject) && (includeInactive || o.activeInHierarchy)) {
				foreach (Component c in o.components) {
					if (c is T t) found.Add(t);
				}
			}
		}
		return found.ToArray();
	}
	public Renderer renderer { get { return GetComponent<Renderer>(); } }
	public Collider collider { get { return GetComponent<Collider>(); } }
}

public class MonoBehaviour : Component { }
public class Renderer : Component { public string sortingLayerName; }
public class Collider : Component { }
public class TextMesh : Component { public string text; public float characterSize = 1; }
public class ParticleSystem : Component { public bool enableEmission = true; }
public class TextAsset : Object { public string text; }
public class AudioClip : Object { }

public class AudioSource : Component {
	public AudioClip clip;
	public float volume = 1;
	public bool loop;
	/// <summary>The sound device's stand-in: one line with the clip and the volume.</summary>
	public void Play() {
		Console.WriteLine("  ♪ " + (clip == null ? "(no clip)" : clip.name) + (loop ? " (looped)" : "") + " volume " + volume);
	}
}

/// <summary>The host's loop, which the start drives: a frame, and a new start of the host.</summary>
public static class Engine {
	public static void Send(Component c, string message) {
		for (Type t = c.GetType(); t != null; t = t.BaseType) {
			MethodInfo m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			if (m != null) {
				m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
				return;
			}
		}
	}

	/// <summary>
	/// Start once for each active component that has not started, the input, then Update; a level
	/// asked for is loaded at the end, and what it builds is started before the next input comes.
	/// </summary>
	public static void Frame(Action input) {
		StartNew();
		if (input != null) input();
		foreach (GameObject o in GameObject.all.FindAll(o => o.activeInHierarchy)) {
			if (o.activeInHierarchy) o.SendMessage("Update");
		}
		Input.keyDown = null;
		if (Application.pending != null) {
			string level = Application.pending;
			Application.pending = null;
			foreach (GameObject o in GameObject.all) o.destroyed = !o.persistent;
			GameObject.all.RemoveAll(o => o.destroyed);
			Application.loadedLevelName = level;
			Application.build(level);
		}
		StartNew();
	}

	static void StartNew() {
		for (bool more = true; more; ) {
			more = false;
			foreach (GameObject o in GameObject.all.ToArray()) {
				foreach (Component c in o.components.ToArray()) {
					if (!c.started && o.activeInHierarchy) {
						c.started = more = true;
						Send(c, "Start");
					}
				}
			}
		}
	}

	/// <summary>As a new start of the host: no objects, time running, and the first level loaded.</summary>
	public static void Restart(string firstLevel) {
		foreach (GameObject o in GameObject.all) o.destroyed = true;
		GameObject.all.Clear();
		Time.timeScale = 1;
		Application.quit = false;
		Application.LoadLevel(firstLevel);
		Frame(null);
	}
}
}
