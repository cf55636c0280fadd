using UnityEngine;

public class tutorialOff : MonoBehaviour {

	public GameObject tutorial;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Hides the tutorial and clears tutorialFlag, which block and tourchScript check before
	/// reacting to touches.
	/// </summary>
	void OnMouseDown()
	{
		tutorial.SetActive(false);
		GameObject.Find("Main Camera").GetComponent<Game>().tutorialFlag = false;
	}
}
