/*
 * Main menu scene: the Settings and Play buttons load their scenes with press and release sounds,
 * the title text is set, and the back action quits the application.
 */
using UnityEngine;

public class Menu : MScene {


	protected override void InitGui() {
		base.InitGui();
		getButton("SettingsBtn").onClick = delegate(MButton btn) {
			getSound("UpSnd").play();
			Application.LoadLevel("Settings");
		};
		getButton("SettingsBtn").onDown = delegate(MButton btn) {
			getSound("DownSnd").play();
		};
		getButton("PlayBtn").onClick = delegate(MButton btn) {
			getSound("UpSnd").play();
			Application.LoadLevel("Selecter");
		};
		getButton("PlayBtn").onDown = delegate(MButton btn) {
			getSound("DownSnd").play();
		};
		getLabel("Title").text="Game\nTitle";
		distribToLayer();
	}
	protected override void OnBackClick() {
		base.OnBackClick();
		Application.Quit();
	}
}
