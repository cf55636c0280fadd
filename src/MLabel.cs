using UnityEngine;

/// <summary>
/// A text: text and textSize are its text mesh's.
/// </summary>
public class MLabel : MUIComponent {
	public string text {
		get { return GetComponent<TextMesh>().text; }
		set { GetComponent<TextMesh>().text = value; }
	}
	public float textSize {
		get { return GetComponent<TextMesh>().characterSize; }
		set { GetComponent<TextMesh>().characterSize = value; }
	}
}
