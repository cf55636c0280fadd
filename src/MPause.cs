/*
 * Pause popup opened by Game over a half-transparent background. Resume unfreezes time and hides
 * the popup in place, while Menu and Replay load other scenes.
 */
using UnityEngine;

public class MPause : MScene {

	public MButton pause;
	public MUIComponent textLabel;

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
		// Undoes what Game did when pausing: it restores time, hides this popup and makes the
		// pause button visible and clickable again.
		getButton( "Resume").onClick = delegate(MButton btn) {
			getSound( "UpSnd").play();
			Time.timeScale = 1;
			this.gameObject.SetActive(false);
			pause.alpha = 1;
			pause.collider.enabled=true;
		};
		getButton( "Replay").onDown = delegate(MButton btn) {
			getSound( "DownSnd").play();
		};
		getButton( "Replay").onClick = delegate(MButton btn) {
			getSound( "UpSnd").play();		
			Time.timeScale = 1;
			Application.LoadLevel( "Game" );
		};
		// The label is fetched as an MLabel component so its localized title can be set.
		textLabel.GetComponent<MLabel>().text=Localization.getText("pause");
		distribToLayer();
	}
	public override void distribToLayer()
	{
		textLabel.gameObject.renderer.sortingLayerName = "ui";
	}
}
