using UnityEngine;

public class block : MonoBehaviour {
	Game game; 
	AudioClip audio;
	// Use this for initialization
	void Start () {
		game = GameObject.Find("Main Camera").GetComponent<Game>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseEnter()
	{
		// Touching an obstacle only ends the round once play has started and the tutorial is
		// closed.
		if(game.startgame && !game.tutorialFlag )
		{
			// A missing clip only skips the sound; the round still ends.
			audio = Resources.Load("sounds/other1") as AudioClip;
			if(audio != null)
			{
				game.sounds.GetComponent<AudioSource>().clip =audio;
				game.sounds.play();				
			}
			game.Complete(false,3);
		}
	}
}
