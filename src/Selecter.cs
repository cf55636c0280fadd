/*
 * Level selection scene. It localizes its labels and resets Time.timeScale to 1, because Game
 * leaves it at 0 when paused or finished. It also marks each passed level with a particle system.
 * Each figure button stores its level index in MApplication.instance.currentLevel, which
 * Game.InitGui reads, and then loads the Game scene.
 */
using UnityEngine;

public class Selecter : MScene {
	protected override void InitGui() {
		base.InitGui();
		getLabel("tutorial").renderer.sortingLayerName = "ui";
		getLabel("tutorial").text=Localization.getText("tutorial");
		getLabel("Title").text=Localization.getText("selectfig");
		// Language index 6 gets smaller title and tutorial text, as in Game.
		if(Localization.instance.lang==6)
		{
			getLabel("tutorial").textSize = 0.07f;
			getLabel("Title").textSize = 0.07f;
		}
		Time.timeScale = 1;
		// Particle objects for passed levels are activated first. GameObject.Find returns only
		// active objects, so this order lets the later lookups reach them.
		if(MApplication.instance.lev1pass)
		{
			GameObject.Find("ps1").GetComponent<ParticleSystem>().gameObject.SetActive(true);
		}
		if(MApplication.instance.lev2pass)
		{
			GameObject.Find("ps2").GetComponent<ParticleSystem>().gameObject.SetActive(true);
		}
		if(MApplication.instance.lev3pass)
		{
			GameObject.Find("ps3").GetComponent<ParticleSystem>().gameObject.SetActive(true);
		}
		if(MApplication.instance.lev4pass)
		{
			GameObject.Find("ps4").GetComponent<ParticleSystem>().gameObject.SetActive(true);
		}
		if(MApplication.instance.lev5pass)
		{
			GameObject.Find("ps5").GetComponent<ParticleSystem>().gameObject.SetActive(true);
		}
		if(MApplication.instance.lev6pass)
		{
			GameObject.Find("ps6").GetComponent<ParticleSystem>().gameObject.SetActive(true);
		}
		// All six particle renderers are put on the ui sorting layer.
		GameObject.Find("ps1").GetComponent<ParticleSystem>().renderer.sortingLayerName = "ui";
		GameObject.Find("ps2").GetComponent<ParticleSystem>().renderer.sortingLayerName = "ui";
		GameObject.Find("ps3").GetComponent<ParticleSystem>().renderer.sortingLayerName = "ui";
		GameObject.Find("ps4").GetComponent<ParticleSystem>().renderer.sortingLayerName = "ui";
		GameObject.Find("ps5").GetComponent<ParticleSystem>().renderer.sortingLayerName = "ui";
		GameObject.Find("ps6").GetComponent<ParticleSystem>().renderer.sortingLayerName = "ui";
		// Emission is switched off for all six and then turned back on only for levels whose pass
		// flag, set by Game.Complete, is true. For example, with only lev2pass set, ps2 alone
		// emits.
		GameObject.Find("ps1").GetComponent<ParticleSystem>().enableEmission=false;
		GameObject.Find("ps2").GetComponent<ParticleSystem>().enableEmission=false;
		GameObject.Find("ps3").GetComponent<ParticleSystem>().enableEmission=false;
		GameObject.Find("ps4").GetComponent<ParticleSystem>().enableEmission=false;
		GameObject.Find("ps5").GetComponent<ParticleSystem>().enableEmission=false;
		GameObject.Find("ps6").GetComponent<ParticleSystem>().enableEmission=false;
		if(MApplication.instance.lev1pass)
		{
			GameObject.Find("ps1").GetComponent<ParticleSystem>().enableEmission = true;
		}
		if(MApplication.instance.lev2pass)
		{
			GameObject.Find("ps2").GetComponent<ParticleSystem>().enableEmission = true;
		}
		if(MApplication.instance.lev3pass)
		{
			GameObject.Find("ps3").GetComponent<ParticleSystem>().enableEmission = true;
		}
		if(MApplication.instance.lev4pass)
		{
			GameObject.Find("ps4").GetComponent<ParticleSystem>().enableEmission = true;
		}
		if(MApplication.instance.lev5pass)
		{
			GameObject.Find("ps5").GetComponent<ParticleSystem>().enableEmission = true;
		}
		if(MApplication.instance.lev6pass)
		{
			GameObject.Find("ps6").GetComponent<ParticleSystem>().enableEmission = true;
		}
		// PlayBtnFig1 to PlayBtnFig6 map onto level indices 0 to 5, and Game.InitGui uses that
		// index to pick level1 to level6. These buttons set no onDown sound, unlike BackBtn.
		getButton("PlayBtnFig1").onClick = delegate(MButton btn) {
			getSound("UpSnd").play();
			MApplication.instance.currentLevel = 0;
			Application.LoadLevel("Game");
		};
		getButton("PlayBtnFig2").onClick = delegate(MButton btn) {
			getSound("UpSnd").play();
			MApplication.instance.currentLevel = 1;
			Application.LoadLevel("Game");
		};
		getButton("PlayBtnFig3").onClick = delegate(MButton btn) {
			getSound("UpSnd").play();
			MApplication.instance.currentLevel = 2;
			Application.LoadLevel("Game");
		};
		getButton("PlayBtnFig4").onClick = delegate(MButton btn) {
			getSound("UpSnd").play();
			MApplication.instance.currentLevel = 3;
			Application.LoadLevel("Game");
		};
		getButton("PlayBtnFig5").onClick = delegate(MButton btn) {
			getSound("UpSnd").play();
			MApplication.instance.currentLevel = 4;
			Application.LoadLevel("Game");
		};
		getButton("PlayBtnFig6").onClick = delegate(MButton btn) {
			getSound("UpSnd").play();
			MApplication.instance.currentLevel = 5;
			Application.LoadLevel("Game");
		};
		getButton("BackBtn").onClick = delegate(MButton btn) {
			getSound("UpSnd").play();
			Application.LoadLevel("Menu");
		};
		getButton("BackBtn").onDown = delegate(MButton btn) {
			getSound("DownSnd").play();
		};

		distribToLayer();
	}
	/// <summary>
	/// The back action leaves for Menu, like BackBtn but without its sound.
	/// </summary>
	protected override void OnBackClick() {
		base.OnBackClick();
		Application.LoadLevel("Menu");
	}
}
