/*
 * Settings scene that binds the sound and music toggle buttons and sliders to the MSound and
 * MMusic volumes and to the saved profile. A button shows at half alpha while its volume is 0.
 * Toggles and sliders keep the matching button, slider, static volume and profile value in step.
 */
using UnityEngine;

public class Settings : MScene {

	protected override void InitGui() {
		base.InitGui();
		MButton sbtn = getButton("SoundBtn");
		MButton mbtn = getButton("MusicBtn");
		MSlider mslider = getSlider("MusicSlider");
		MSlider sslider = getSlider("SoundSlider");
		sbtn.alpha = MSound.volume == 0 ? 0.5f : 1;
		mbtn.alpha = MMusic.volume == 0 ? 0.5f : 1;
		mslider.value = MMusic.volume;
		sslider.value = MSound.volume;
		sbtn.onClick = delegate(MButton btn) {
			// The toggle is all or nothing: any nonzero volume such as 0.4 becomes 0, and 0
			// becomes 1. The int result is stored as a float.
			var vol = MSound.volume == 0 ? 1 : 0;
			MApplication.instance.profile.soundVolume = vol;
			MSound.volume = vol;
			sbtn.alpha = MSound.volume == 0 ? 0.5f : 1;
			sslider.value =  MSound.volume;
			getSound("UpSnd").play();
		};
		sbtn.onDown = delegate(MButton btn) {
			getSound("DownSnd").play();
		};
		mbtn.onClick = delegate(MButton btn) {
			var vol = MMusic.volume == 0 ? 1 : 0;
			MApplication.instance.profile.musicVolume = vol;
			MMusic.volume = vol;
			mbtn.alpha = MMusic.volume == 0 ? 0.5f : 1;
			mslider.value =  MMusic.volume;
			getSound("UpSnd").play();
		};
		mbtn.onDown = delegate(MButton btn) {
			getSound("DownSnd").play();
		};
		
		getButton("BackBtn").onClick = delegate(MButton btn) {
			getSound("UpSnd").play();
			Application.LoadLevel("Menu");
		};
		getButton("BackBtn").onDown = delegate(MButton btn) {
			getSound("DownSnd").play();
		};
		// Every slider update writes the profile, which flushes PlayerPrefs each time.
		mslider.onUpdate = delegate(MSlider sld) {
			MApplication.instance.profile.musicVolume = mslider.value;
			MMusic.volume = mslider.value;
			mbtn.alpha = MMusic.volume == 0 ? 0.5f : 1;
		};
		sslider.onUpdate = delegate(MSlider sld) {
			MApplication.instance.profile.soundVolume = sslider.value;
			MSound.volume = sslider.value;
			sbtn.alpha = MSound.volume == 0 ? 0.5f : 1;
		};

		distribToLayer();
	}

	
	protected override void OnBackClick() {
		base.OnBackClick();
		Application.LoadLevel("Menu");
	}
}
