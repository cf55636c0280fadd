/*
 * Handles the mouse entering numbered objects. Entering the object named "1" clears game.points
 * and starts the game. While the game is started and the tutorial is off, each entry plays a
 * random sound and appends the object's name to game.points. Prefixes of the sequence 1 to 12
 * update the "progress" text, and the full sequence completes the game.
 */
using UnityEngine;

public class tourchScript : MonoBehaviour {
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

		if(game!= null)
		{
			// This runs before the startgame check, so entering "1" restarts the sequence and also
			// counts as its first entry.
			if(gameObject.name == "1" && !game.tutorialFlag )
			{
				game.points = "";
				game.startgame = true;
			}
			if(game.startgame && !game.tutorialFlag)
			{
				// Integer Random.Range excludes its upper bound, so this loads sound1 to sound3.
				audio = Resources.Load("sounds/sound"+Random.Range(1,4)) as AudioClip;
				if(audio != null)
				{
					game.sounds.GetComponent<AudioSource>().clip =audio;
					game.sounds.play();				
				}
		
				game.points +=gameObject.name;
				Debug.Log(game.points);
				if(game.points == "12")
				{
					GameObject.Find("progress").GetComponent<TextMesh>().text = "5%";
				}
				if(game.points == "123")
				{
					GameObject.Find("progress").GetComponent<TextMesh>().text = "10%";
				}
				if(game.points == "1234")
				{
					GameObject.Find("progress").GetComponent<TextMesh>().text = "20%";
				}
				if(game.points == "12345")
				{
					GameObject.Find("progress").GetComponent<TextMesh>().text = "30%";
				}
				if(game.points == "123456")
				{
					GameObject.Find("progress").GetComponent<TextMesh>().text = "40%";
				}
				if(game.points == "1234567")
				{
					GameObject.Find("progress").GetComponent<TextMesh>().text = "50%";
				}
				if(game.points == "12345678")
				{
					GameObject.Find("progress").GetComponent<TextMesh>().text = "60%";
				}
				if(game.points == "123456789")
				{
					GameObject.Find("progress").GetComponent<TextMesh>().text = "70%";
				}
				if(game.points == "12345678910")
				{
					GameObject.Find("progress").GetComponent<TextMesh>().text = "80%";
				}
				if(game.points == "1234567891011")
				{
					GameObject.Find("progress").GetComponent<TextMesh>().text = "90%";
				}
				if(game.points == "123456789101112")
				{
					GameObject.Find("progress").GetComponent<TextMesh>().text = "100%";
					game.Complete(true,3);
				}

				// The longest valid string, "123456789101112", has 15 characters; anything longer
				// is cleared.
				if(game.points.Length > 15 )
				{
					game.points="";
				}

			}
		}
	}
}
