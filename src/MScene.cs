using UnityEngine;

/// <summary>
/// Base of every scene script. Start runs InitGui; the back key calls OnBackClick. The get… calls
/// look only among this scene's own objects, so two overlays' buttons of one name don't mix.
/// </summary>
public class MScene : MonoBehaviour {

	public GameObject back;

	void Start() {
		// The application is made on first use; its saved volumes apply before any scene plays a sound.
		_ = MApplication.instance;
		InitGui();
	}

	void Update() {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			OnBackClick();
		}
	}

	protected virtual void InitGui() {
	}

	protected virtual void OnBackClick() {
	}

	public virtual void distribToLayer() {
		foreach (MLabel label in GetComponentsInChildren<MLabel>(true)) {
			label.renderer.sortingLayerName = "ui";
		}
	}

	public MButton getButton(string name) { return get<MButton>(name); }
	public MLabel getLabel(string name) { return get<MLabel>(name); }
	public MSlider getSlider(string name) { return get<MSlider>(name); }
	public MSound getSound(string name) { return get<MSound>(name); }

	T get<T>(string name) where T : Component {
		foreach (T component in GetComponentsInChildren<T>(true)) {
			if (component.name == name) return component;
		}
		return null;
	}
}
