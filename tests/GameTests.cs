/*
 * Drives the whole game under xUnit through Player: each test boots over its own PlayerPrefs file,
 * types command lines and checks the returned screen, the profile and static state. Volumes,
 * Time.timeScale, the object list and the application object are static and shared, so tests run
 * one at a time.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game as the start does, over its own PlayerPrefs file, and types its lines.</summary>
public class GameTests {

	/// <summary>
	/// GetTempFileName makes an empty file, so each test starts with no saved values.
	/// </summary>
	readonly string prefs = Path.GetTempFileName();
	/// <summary>
	/// Rebuilt after each Boot: Engine.Restart marks every object destroyed, and a destroyed object
	/// compares equal to null.
	/// </summary>
	static MApplication app { get { return MApplication.instance; } }
	static Game game { get { return GameObject.Find("Main Camera").GetComponent<Game>(); } }

	/// <summary>
	/// xUnit makes an instance per test, so each test begins on a fresh Menu.
	/// </summary>
	public GameTests() {
		Player.Boot(prefs);
	}

	/// <summary>
	/// Returns only the last line's screen, null for no lines.
	/// </summary>
	static string Play(params string[] lines) {
		string screen = null;
		foreach (string line in lines) screen = Player.Step(line);
		return screen;
	}

	static string Touch(params int[] points) {
		return Play(points.Select(p => "touch " + p).ToArray());
	}

	static void PlayFigure(int figure) {
		Play("click PlayBtn", "click PlayBtnFig" + figure);
	}

	[Fact]
	public void MenuOpensSelecterAndSettingsAndBackQuits() {
		// Screen writes a text's line break as \n and joins siblings of one parent on one line
		// with |.
		Assert.StartsWith("[Menu]\n  back | Title \"Game\\nTitle\" | PlayBtn | SettingsBtn", Player.Screen());
		Assert.StartsWith("[Selecter]", Play("click PlayBtn"));
		Assert.StartsWith("[Menu]", Play("back"));
		Assert.StartsWith("[Settings]", Play("click SettingsBtn"));
		Assert.StartsWith("[Menu]", Play("click BackBtn"));
		Assert.False(Application.quit);
		Play("back");
		Assert.True(Application.quit);
	}

	[Fact]
	public void SettingsChangeTheLiveVolumesAndKeepThemAfterARestart() {
		// Pixel 160 is world x -1 (0.0125 units a pixel at 480 by 800), so on the width-4 slider
		// the music volume is (-1 + 2) / 4 = 0.25.
		Play("click SettingsBtn", "click SoundBtn", "drag MusicSlider 160 0");
		Assert.Equal((0f, 0.25f, 0.25f), (MSound.volume, MMusic.volume, app.GetComponent<AudioSource>().volume));
		Assert.StartsWith("[Menu]", Play("back"));

		// Booting again clears the cached prefs and all objects, so these volumes come from the
		// file through a new application object.
		Player.Boot(prefs);
		Assert.Equal((0f, 0.25f, 0.25f), (MSound.volume, MMusic.volume, app.GetComponent<AudioSource>().volume));
		string screen = Play("click SettingsBtn", "click SoundBtn", "click MusicBtn", "drag SoundSlider 400 0");
		Assert.Contains("SoundBtn | MusicBtn alpha 0.5 | SoundSlider value 1.00 | MusicSlider value 0.00", screen);
		Assert.Equal((1f, 0f, 1f, 0f), (MSound.volume, MMusic.volume, app.profile.soundVolume, app.profile.musicVolume));
	}

	[Fact]
	public void SelecterShowsPassedLevelsAndOpensTheChosenFigure() {
		app.lev2pass = true;
		string screen = Play("click PlayBtn");
		Assert.Contains("ps2 emitting", screen);
		Assert.DoesNotContain("ps1 emitting", screen);
		Assert.StartsWith("[Menu]", Play("click BackBtn"));

		screen = Play("click PlayBtn", "click PlayBtnFig3");
		// Figure 3 is stored as level 2.
		Assert.Equal(2, app.currentLevel);
		Assert.Contains("level3", screen);
		Assert.DoesNotContain("level1", screen);
	}

	[Fact]
	public void TracingThePointsInOrderWinsTheLevel() {
		PlayFigure(2);
		Assert.Contains("progress \"5%\"", Touch(1, 2));
		Assert.Contains("progress \"90%\"", Touch(3, 4, 5, 6, 7, 8, 9, 10, 11));
		string screen = Touch(12);
		Assert.Equal("100%", GameObject.Find("progress").GetComponent<TextMesh>().text);
		Assert.Contains("textLabel \"Well done!\"", screen);
		Assert.Equal("win1", GameObject.Find("sounds").GetComponent<AudioSource>().clip.name);
		BaseProfile profile = app.profile;
		Assert.Equal((1, 1, 3, 3), (profile.allcount, profile.wincount, profile.getStars(1), profile.levels));
		Assert.True(app.lev2pass);
	}

	[Fact]
	public void ATraceInAWrongOrderNeverWinsAndPastFifteenCharactersIsCleared() {
		PlayFigure(2);
		// Points 1 to 9 add one character each and 10 to 12 two each, 15 in all; the next touch
		// goes past fifteen and the trace is expected empty.
		Touch(1, 3, 2, 4, 5, 6, 7, 8, 9, 10, 11, 12);
		Assert.False(game.finish.activeSelf);
		Touch(12);
		Assert.Equal("", game.points);
		Touch(2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12);
		Assert.False(game.finish.activeSelf);
		Touch(1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12);
		Assert.True(game.finish.activeSelf);
	}

	[Fact]
	public void TouchingABlockAfterTheStartLosesAndWincountNeverGoesBelowZero() {
		// Starts at 1 so the first loss visibly lowers it and the second shows it stays at 0.
		app.profile.wincount = 1;
		PlayFigure(2);
		// A block touched before point 1 counts for nothing.
		Touch(2);
		Play("touch block");
		Assert.False(game.finish.activeSelf);
		Touch(1);
		Assert.Contains("textLabel \"You touched an obstacle\"", Play("touch block"));
		Assert.Equal("lose10", GameObject.Find("sounds").GetComponent<AudioSource>().clip.name);
		Assert.Equal((1, 0), (app.profile.allcount, app.profile.wincount));
		Play("click Replay", "touch 1", "touch block");
		Assert.Equal((2, 0), (app.profile.allcount, app.profile.wincount));
	}

	[Fact]
	public void TheTutorialHoldsTouchesUntilClickedAwayOrClosedWithBack() {
		PlayFigure(1);
		Assert.Contains("startHere \"Start here\"", Player.Screen());
		Assert.Contains("progress \"0%\"", Touch(1, 2));
		Assert.DoesNotContain("tutorial", Play("click tutorial"));
		Assert.Contains("progress \"5%\"", Touch(1, 2));

		// Replay brings the tutorial back; back then closes it without opening the pause overlay.
		Play("click PauseBtn", "click Replay");
		Assert.Contains("progress \"0%\" | tutorial", Touch(1, 2));
		Assert.DoesNotContain("tutorial", Play("back"));
		Assert.False(game.pause.activeSelf);
		Assert.Contains("progress \"5%\"", Touch(1, 2));
	}

	[Fact]
	public void PauseFreezesTheGameUntilResumeOrBack() {
		PlayFigure(2);
		Touch(1, 2);
		string screen = Play("click PauseBtn");
		Assert.Contains("PauseBtn alpha 0", screen);
		Assert.Contains("textLabel \"Pause\"", screen);
		Assert.Equal(0, Time.timeScale);
		// Step answers this when no active object of that name has an enabled Collider.
		Assert.StartsWith("nothing named PauseBtn", Play("click PauseBtn"));
		Play("click Resume");
		Assert.Equal((false, 1f), (game.pause.activeSelf, Time.timeScale));
		// With no overlay open, back opens the pause, and a second back closes it.
		Play("back");
		Assert.Equal((true, 0f), (game.pause.activeSelf, Time.timeScale));
		Play("back");
		Assert.Equal((false, 1f), (game.pause.activeSelf, Time.timeScale));

		Assert.Contains("progress \"0%\"", Play("click PauseBtn", "click Replay"));
		Assert.Equal(1, Time.timeScale);
		Assert.StartsWith("[Menu]", Play("click PauseBtn", "click MenuButton"));
	}

	[Fact]
	public void TheFinishOverlayLeadsToMenuSelecterOrAReplay() {
		string[] lose = { "touch 1", "touch block" };
		PlayFigure(2);
		Play(lose);
		Play("click Replay");
		Assert.Equal((false, 1f), (game.finish.activeSelf, Time.timeScale));
		Play(lose);
		// On the finish overlay Resume leads to the Selecter.
		Assert.StartsWith("[Selecter]", Play("click Resume"));
		Assert.Equal(1, Time.timeScale);
		Play("click PlayBtnFig2");
		Play(lose);
		Assert.StartsWith("[Menu]", Play("click MenuButton"));
		PlayFigure(2);
		Play(lose);
		Assert.StartsWith("[Menu]", Play("back"));
	}

	[Fact]
	public void TheProfileKeepsItsValuesAfterARestartAndLevelsOnlyGrow() {
		BaseProfile profile = new BaseProfile();
		Assert.Equal((true, 0, 1, 0), (profile.isMusic, profile.wincount, profile.levels, profile.getStars(4)));
		profile.isMusic = false;
		profile.setStars(4, 2);
		// Setting 1 after 3 doesn't lower it; the reloaded profile reads 4.
		profile.levels = 3;
		profile.levels = 1;
		// Setting the path drops the cached values, so the new profile reads the file.
		PlayerPrefs.path = prefs;
		profile = new BaseProfile();
		Assert.Equal((false, 2, 4), (profile.isMusic, profile.getStars(4), profile.levels));
	}

	[Fact]
	public void GetTextGivesTheTableCellWithItsLineBreaks() {
		// lang picks the English column, Application's system language.
		Assert.Equal("Pause", Localization.getText("pause"));
		Assert.Equal("Tap a figure\nto trace it", Localization.getText("tutorial"));
	}

	[Fact]
	public void LevelsInfoReadsOneItemPerLevelNode() {
		XmlDocument doc = new XmlDocument();
		doc.LoadXml("<?xml version=\"1.0\"?><data><levels><level x=\"1\" y=\"2\" level=\"3\" rows=\"4\" cols=\"5\"/>"
			+ "<level x=\"6\" y=\"7\" level=\"8\" rows=\"9\" cols=\"10\"/></levels></data>");
		// Each level node becomes one ItemInfo, in document order.
		List<ItemInfo> levels = new LevelsInfo(doc).levels;
		Assert.Equal(2, levels.Count);
		Assert.Equal((6, 7, 8, 9, 10), (levels[1].x, levels[1].y, levels[1].level, levels[1].rows, levels[1].cols));
	}

	[Fact]
	public void SetAligmentPlacesAComponentAgainstTheScreensEdges() {
		// The screen is 480 by 800 pixels, 80 pixels a world unit, centred on the origin.
		MUIComponent component = new GameObject("component").AddComponent<MUIComponent>();
		component.width = 2;
		component.height = 1;
		component.setAligment(MUIComponent.AligmentType.LEFT, new Vector2(16, 0));
		// The expected numbers fit edges at x ±3 and y ±5: -3 + 1 (half the width) + 0.2 (16
		// pixels) = -1.8, 3 - 1 = 2 and 5 - 0.5 = 4.5.
		Assert.Equal(-1.8, component.x, 4);
		component.setAligment(MUIComponent.AligmentType.TOP_RIGHT);
		Assert.Equal(2, component.x, 4);
		Assert.Equal(4.5, component.y, 4);
	}
}
