using UnityEngine;

/// <summary>
/// value (0-1) follows the pointer along the slider's width while it is dragged; onUpdate runs
/// after each change.
/// </summary>
public class MSlider : MUIComponent {
	public System.Action<MSlider> onUpdate;
	public float value;

	void OnMouseDrag() {
		Vector3 p = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		value = System.Math.Clamp((p.x - x + width * 0.5f) / width, 0f, 1f);
		if (onUpdate != null) onUpdate(this);
	}
}
