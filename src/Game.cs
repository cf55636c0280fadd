/*
 * Runs the play scene. It shows the figure for the level chosen in Selecter, wires the pause
 * button, and on Complete records the result in the profile and opens the finish popup. The pause
 * and finish popups both freeze the game with Time.timeScale 0 and hide the pause button. The back
 * action then steps through the tutorial, pause and finish states in that order.
 */
using UnityEngine;

public class Game : MScene {

	public GameObject pause;
	public GameObject finish;
	public GameObject tutorual;
	public bool tutorialFlag;
	public GameObject tutorial_layer;
	public bool startgame;
	public string points=string.Empty;
	public MSound sounds;
	public MSprite level1, level2, level3, level4, level5, level6;
	private AudioClip audio;
	protected override void InitGui()
	{
		// currentLevel 0 to 5 picks one of level1 to level6. Level 0 also shows the tutorial with
		// localized hints, and any other value activates no figure.
		switch (MApplication.instance.currentLevel)
		{
			case 0:
				tutorual.SetActive(true);
				getLabel("startHere").renderer.sortingLayerName = "ui";
				getLabel("startHere").text=Localization.getText("begin");
				getLabel("100%").renderer.sortingLayerName = "ui";
				getLabel("100%").text=Localization.getText("take");
				getLabel("move").renderer.sortingLayerName = "ui";
				getLabel("move").text=Localization.getText("move");
				getLabel("play").renderer.sortingLayerName = "ui";
				// Language index 6 gets smaller text for the three tutorial hints.
				if(Localization.instance.lang==6)
				{
					getLabel("100%").textSize = 0.08f;
					getLabel("move").textSize = 0.08f;
					getLabel("startHere").textSize = 0.08f;
				}
				tutorialFlag = true;
				level1.gameObject.SetActive(true);
				getLabel("progress").renderer.sortingLayerName = "ui";
				break;
			case 1:
				level2.gameObject.SetActive(true);
				getLabel("progress").renderer.sortingLayerName = "ui";
				break;
			case 2:
				level3.gameObject.SetActive(true);
				getLabel("progress").renderer.sortingLayerName = "ui";
				break;
			case 3:
				level4.gameObject.SetActive(true);
				getLabel("progress").renderer.sortingLayerName = "ui";
				break;
			case 4:
				level5.gameObject.SetActive(true);
				getLabel("progress").renderer.sortingLayerName = "ui";
				break;
			case 5:
				level6.gameObject.SetActive(true);
				getLabel("progress").renderer.sortingLayerName = "ui";
				break;
		}
		// Both popups start hidden and are shown only by the pause button, the back action or
		// Complete.
		pause.SetActive(false);
		finish.SetActive(false);
		
		base.InitGui();
		getButton( "PauseBtn").onDown = delegate(MButton btn) {
			getSound( "DownSnd").play();
		};
		getButton( "PauseBtn").onClick = delegate(MButton btn) {
			getSound( "UpSnd").play();
			Time.timeScale = 0;
			pause.SetActive(true);
			getButton("PauseBtn").alpha = 0;
			getButton("PauseBtn").collider.enabled=false;
		};
		

		distribToLayer();
	}


/// <summary>
/// Every call counts a played round in allcount, but stars, level unlock and the pass flag are
/// stored only when complete is true.
/// </summary>
public void Complete(bool complete,int stars)
	{
		MApplication.instance.profile.allcount++;
		getLabel("progress").renderer.enabled=false;
		finish.GetComponent<MFinish>().textLabel.text = Localization.getText(complete?"correct":"notcorrect");
		Time.timeScale = 0;
		finish.SetActive(true);
		getButton("PauseBtn").alpha = 0;
		getButton("PauseBtn").collider.enabled = false;
		if(complete){
		MApplication.instance.profile.wincount++;
		audio = Resources.Load("sounds/win1") as AudioClip; 
		if(audio != null){	
		sounds.GetComponent<AudioSource>().clip = audio;
		sounds.play();}
		MApplication.instance.profile.setStars(MApplication.instance.currentLevel,stars);
			// Passes currentLevel+1, which the profile setter stores as currentLevel+2 unless a
			// higher value is already saved. For example, finishing level 2 with maxLevel at 3
			// stores 4.
			MApplication.instance.profile.levels=MApplication.instance.currentLevel+1;
		switch (MApplication.instance.currentLevel)
		{  
				
			case 0:
					MApplication.instance.lev1pass = true;
			break;
			case 1:
					MApplication.instance.lev2pass = true;
				break;
			case 2:
					MApplication.instance.lev3pass = true;
				break;
			case 3:
					MApplication.instance.lev4pass = true;
				break;
			case 4:
					MApplication.instance.lev5pass = true;
				break;
			case 5:
					MApplication.instance.lev6pass = true;
				break;
		}
		}
		else
		{
			// A loss takes back one win, but the count never goes below zero.
			if(MApplication.instance.profile.wincount>0)
			{MApplication.instance.profile.wincount--;}
			audio = Resources.Load("sounds/lose10") as AudioClip; 
			if(audio != null){	
				sounds.GetComponent<AudioSource>().clip = audio;
				sounds.play();}
		}
	}
	
	protected override void OnBackClick() {
		base.OnBackClick();
		// Each back press handles one state: it closes the tutorial, or else resumes from pause,
		// or else leaves a finished round for Menu, or else opens pause.
		if (tutorialFlag) {
					tutorial_layer.SetActive (false);
					tutorialFlag = false;
				} else if (pause.activeSelf) {
						Time.timeScale = 1;
						pause.SetActive (false);
						getButton ("PauseBtn").alpha = 1; 
						getButton ("PauseBtn").collider.enabled = true;
				} else if (finish.activeSelf) {
					Application.LoadLevel ("Menu");
				} else {	
					Time.timeScale = 0;			
					pause.SetActive (true);
					getButton ("PauseBtn").alpha = 0;
					getButton ("PauseBtn").collider.enabled = false;
				}
	}
}
