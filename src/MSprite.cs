using UnityEngine;

/// <summary>
/// A sprite: its position (x, y) and size in world units, and its alpha.
/// </summary>
public class MSprite : MonoBehaviour {
	public float x, y, width, height;
	public float alpha = 1;
}
