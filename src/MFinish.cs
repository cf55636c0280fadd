/*
 * End-of-round popup shown by Game.Complete over a half-transparent background, offering Menu, the
 * level selector or a replay. Resume and Replay reset Time.timeScale to 1 before loading, since
 * Complete left it at 0.
 */
using UnityEngine;

public class MFinish : MScene {

	public MLabel textLabel;

	protected override void InitGui()
	{
		base.InitGui();
		
		back.GetComponent<MSprite>().alpha = 0.5f;
		
		getButton( "MenuButton").onDown = delegate(MButton btn) {
			getSound( "DownSnd").play();
		};
		getButton( "MenuButton").onClick = delegate(MButton btn) {
			getSound( "UpSnd").play();
			Application.LoadLevel( "Menu" );
		};
		getButton( "Resume").onDown = delegate(MButton btn) {
			getSound( "DownSnd").play();
		};
		getButton( "Resume").onClick = delegate(MButton btn) {
			getSound( "UpSnd").play();
			Time.timeScale = 1;
			Application.LoadLevel( "Selecter" );
		};
		getButton( "Replay").onDown = delegate(MButton btn) {
			getSound( "DownSnd").play();
		};
		getButton( "Replay").onClick = delegate(MButton btn) {
			getSound( "UpSnd").play();
			Time.timeScale = 1;
			Application.LoadLevel( "Game" );
		};
		
		
		distribToLayer();
	}
	/// <summary>
	/// Only the result label is put on the ui sorting layer.
	/// </summary>
	public override void distribToLayer()
	{
		textLabel.gameObject.renderer.sortingLayerName = "ui";
	}
}
