using UnityEngine;

/// <summary>
/// onDown runs when the button is pressed, onClick when it is released over it.
/// </summary>
public class MButton : MUIComponent {
	public System.Action<MButton> onDown, onClick;

	void OnMouseDown() {
		if (onDown != null) onDown(this);
	}

	void OnMouseUpAsButton() {
		if (onClick != null) onClick(this);
	}
}
