/*
 * Provides the shared test base and tests for the menu, level select, vehicle picker, store links,
 * pause, end panels, countdown and health bar. Run's constructor resets the engine and each static
 * the scripts keep between scenes, then sends Console output into a StringWriter. Ad and store
 * calls print lines there, and Printed splits them for the assertions. Parallel runs are disabled
 * for the assembly because those statics and the console are shared.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test is a new run through the start's scenes; the scripts keep state in statics.
public class Run {
	/// <summary>
	/// xunit builds a new instance per test, so each test starts with an empty writer.
	/// </summary>
	protected StringWriter output = new StringWriter();

	/// <summary>
	/// Statics are reset before any scene loads, so a pause flag, hit count or fade state cannot
	/// carry over from an earlier test.
	/// </summary>
	public Run() {
		Engine.Reset();
		GAMEStates.ispauseActive = false;
		Particalcollission.i = 0;
		Particalcollission.j = 0;
		fade.fadeIn = false;
		fade.fadeoutMenu = false;
		fagde.isFading = false;
		Console.SetOut(output);
	}

	protected string[] Printed() {
		// Empty entries are dropped, so a trailing newline adds no blank line.
		return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}
}

public class MenuAndPanelTests : Run {
	[Fact]
	public void MenuSceneStartShowsTheChartboostInterstitial() {
		Program.Load(0);
		Assert.Contains("Chartboost interstitial shown at Default", Printed());
	}

	[Fact]
	public void MenuPlayFadesTheRootOutShowsTheLevelSelectAndHidesTheRootASecondLater() {
		Program.Load(0);
		// After 30 frames the root is about half faded and level select already shows. After 32
		// more its alpha is 0 and it is inactive.
		Program.menu.Play();
		Engine.Step(30);
		UIPanel root = Program.menu.UiRoot.GetComponent<UIPanel>();
		Assert.InRange(root.alpha, 0.45f, 0.55f);
		Assert.True(Program.menu.Levels.activeSelf);
		Assert.True(root.gameObject.activeSelf);
		Engine.Step(32);
		Assert.Equal(0, root.alpha);
		Assert.False(root.gameObject.activeSelf);
	}

	[Fact]
	public void MenuBackKeyShowsAnInterstitialAndMoreAndRateOpenTheStore() {
		Program.Load(0);
		// Clearing drops the scene-start ad line, so the expected list holds only the back-key ad
		// and the two store links, in call order.
		output.GetStringBuilder().Clear();
		Engine.Press(KeyCode.Escape);
		Engine.Step();
		Program.menu.More();
		Program.menu.Rate();
		Assert.Equal(new[] { "Chartboost interstitial shown at Default", "Open market://search?q=pub:gartera+dev", "Open market://details?id=com.gartera.dev.offroadbussracerhilldriver" }, Printed());
	}

	[Fact]
	public void LevelSelectHidesLocksUpToTheSavedLevelAndLoadsTheLevelPressed() {
		// With 3 saved, lock 3 is hidden and lock 4 still shows.
		PlayerPrefs.SetInt("opl", 3);
		Program.Load(0);
		Program.ui.starrt();
		Engine.Step();
		Assert.False(Program.levels.levels[3].activeSelf);
		Assert.True(Program.levels.levels[4].activeSelf);
		// level7 shows the loading object at once, and the scene change lands on the next frame.
		Program.levels.level7();
		Assert.True(Program.levels.loading.activeSelf);
		Engine.Step();
		Assert.Equal("Level7", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectEscapeAndBackReloadTheMenuWithAnAdMobInterstitial() {
		Program.Load(0);
		Program.ui.starrt();
		Engine.Step();
		Engine.Press(KeyCode.Escape);
		Engine.Step();
		Assert.False(Program.levels.gameObject.activeSelf);
		Program.ui.starrt();
		Engine.Step();
		Program.levels.Back();
		Engine.Step();
		Assert.False(Program.levels.gameObject.activeSelf);
		Assert.Equal("MenuScene", Application.loadedLevelName);
		// Escape and Back each reload the menu, and each adds one of the two interstitial lines
		// counted here.
		Assert.Equal(2, Printed().Count(line => line == "AdMob interstitial shown"));
	}

	static string Shown(ButtonScripts ui) {
		// Active names are listed in this fixed order and joined by spaces.
		GameObject[] all = { ui.Limo1, ui.limo2, ui.limo3, ui.speed1, ui.speed2, ui.speed3 };
		return string.Join(" ", all.Where(go => go.activeSelf).Select(go => go.name));
	}

	[Fact]
	public void RightCyclesTheVehiclesAndLeftStepsBackButNotPastTheFirst() {
		Program.Load(0);
		ButtonScripts ui = Program.ui;
		// Left on load keeps the first pair. Right wraps from the third to the first, and left
		// from there then goes to the third.
		ui.left();
		Assert.Equal("Limo1 Speed1", Shown(ui));
		ui.right();
		Assert.Equal("limo2 Speed2", Shown(ui));
		ui.right();
		Assert.Equal("limo3 Speed3", Shown(ui));
		ui.right();
		Assert.Equal("Limo1 Speed1", Shown(ui));
		ui.left();
		Assert.Equal("limo3 Speed3", Shown(ui));
		ui.left();
		Assert.Equal("limo2 Speed2", Shown(ui));
		ui.right();
		Assert.Equal("limo3 Speed3", Shown(ui));
	}

	[Fact]
	public void StartButtonsStoreTheirNumberAndTheLevelShowsThatVehicle() {
		Program.Load(0);
		ButtonScripts ui = Program.ui;
		Action[] starts = { ui.starrt, ui.starrt2, ui.starrt3, ui.starrt4 };
		for (int i = 0; i < 4; i++) {
			// Each start button saves its 1-based number under oplll. The last, 4, makes level 2
			// show limo4 two frames after loading.
			starts[i]();
			Assert.Equal(i + 1, PlayerPrefs.GetInt("oplll"));
		}
		Assert.True(ui.lvl1.activeSelf);
		Assert.False(ui.Uicanvas.activeSelf);
		Program.levels.level2();
		Engine.Step(2);
		playerPrefNewBehaviourScript vehicles = GameObject.Find("Vehicles").GetComponent<playerPrefNewBehaviourScript>();
		Assert.True(vehicles.limo4.activeSelf);
		Assert.False(vehicles.limo1.activeSelf);
	}

	[Fact]
	public void PlaySwapsTheMenuForTheGameAndBackReturnsWithAnInterstitial() {
		Program.Load(0);
		ButtonScripts ui = Program.ui;
		ui.Play();
		Assert.True(ui.cam.activeSelf && ui.env.activeSelf && ui.Uicanvas.activeSelf);
		Assert.False(ui.mainmenu.activeSelf || ui.uiroot.activeSelf);
		ui.lvl2active();
		Assert.True(ui.lvl1.activeSelf);
		ui.lvl1active();
		Assert.False(ui.lvl1.activeSelf);
		// back restores the menu cameras and objects and prints an interstitial as the last line.
		ui.back();
		Assert.True(ui.cam1.activeSelf && ui.mainmenu.activeSelf && ui.uiroot.activeSelf);
		Assert.False(ui.cam2.activeSelf || ui.Uicanvas.activeSelf);
		Assert.Equal("AdMob interstitial shown", Printed().Last());
	}

	[Fact]
	public void StoreAndSocialLinksEachOpenTheirOwnAddress() {
		Program.Load(0);
		ButtonScripts ui = Program.ui;
		Action[] links = { ui.More, ui.rate, ui.LoneSniper, ui.Bankrobber, ui.Horseracing, ui.fb, ui.elitesniper, ui.jailbreekout, ui.angrycrocodile, ui.angrylion, ui.dragonworrier };
		output.GetStringBuilder().Clear();
		foreach (Action link in links)
			link();
		// Eleven links must print eleven distinct Open lines, so no two share an address.
		Assert.Equal(links.Length, Printed().Where(line => line.StartsWith("Open ")).Distinct().Count());
	}

	[Fact]
	public void PauseFreezesTimeAndSoundHidesTheBarAndAlternatesTheAdPanels() {
		Program.Load(1);
		// Pause zeroes time scale and listener volume and hides the button bar. The first pause
		// shows adds1, and the second shows adss2 instead.
		Program.Pause();
		Engine.Step();
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Assert.False(Program.states.butttons.activeSelf);
		Assert.True(Program.ui.adds1.activeSelf);
		Program.Resume();
		Engine.Step();
		Assert.Equal(1, Time.timeScale);
		Assert.True(Program.states.butttons.activeSelf);
		Assert.False(Program.states.pause.activeSelf);
		Program.Pause();
		Assert.True(Program.ui.adss2.activeSelf);
		Assert.False(Program.ui.adds1.activeSelf);
	}

	[Fact]
	public void EscapeTogglesThePauseButNotWhileAnEndPanelIsOpen() {
		Program.Load(1);
		Engine.Press(KeyCode.Escape);
		Engine.Step();
		Assert.True(GAMEStates.ispauseActive);
		Engine.Press(KeyCode.Escape);
		Engine.Step();
		Assert.False(GAMEStates.ispauseActive);
		// Once the failed panel is up, Escape leaves ispauseActive true and the bar hidden.
		Program.states.isfailed();
		Engine.Step(40);
		Engine.Press(KeyCode.Escape);
		Engine.Step();
		Assert.True(GAMEStates.ispauseActive);
		Assert.False(Program.states.butttons.activeSelf);
	}

	[Fact]
	public void TheEndPanelShows39FramesLaterAndTheFirstOutcomeBlocksTheOther() {
		Program.Load(1);
		// isfinish right after isfailed has no effect. At frame 39 only the failed panel shows,
		// time is stopped, and opl stays 0.
		Program.states.isfailed();
		Program.states.isfinish();
		Engine.Step(38);
		Assert.False(Program.states.failed.activeSelf);
		Engine.Step();
		Assert.True(Program.states.failed.activeSelf);
		Assert.False(Program.states.complete.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, PlayerPrefs.GetInt("opl"));
	}

	[Fact]
	public void FinishingKeepsTheHighestLevelCompletedButNotInLevel18() {
		// PlayerPrefs persists across these loads, so pairs trace as: 5 saves 5, 3 keeps 5, 17
		// raises to 17, 18 keeps 17.
		int[] played = { 5, 3, 17, 18 };
		int[] kept = { 5, 5, 17, 17 };
		for (int i = 0; i < played.Length; i++) {
			Program.Load(played[i]);
			Program.states.isfinish();
			Assert.Equal(kept[i], PlayerPrefs.GetInt("opl"));
		}
	}

	[Fact]
	public void EndButtonsClearThePauseAndLoadTheNextLevelTheSameOneOrTheMenu() {
		Program.Load(2);
		Program.Pause();
		Program.ui.Next();
		Assert.False(GAMEStates.ispauseActive);
		Assert.True(Program.states.loading.activeSelf);
		Engine.Step();
		Assert.Equal("Level3", Application.loadedLevelName);
		GAMEStates before = Program.states;
		// Restart reloads the current scene with a new GAMEStates. Next, Restart and Menu together
		// print the four interstitial lines.
		Program.ui.Restart();
		Engine.Step();
		Assert.NotSame(before, Program.states);
		Assert.Equal("Level3", Application.loadedLevelName);
		Program.ui.Menu();
		Engine.Step();
		Assert.Equal("MenuScene", Application.loadedLevelName);
		Assert.Equal(4, Printed().Count(line => line == "AdMob interstitial shown"));
	}

	[Fact]
	public void CountdownShowsItsTimeStandsStillWhilePausedAndFailsAtZero() {
		Program.Load(1);
		timerscript timer = Program.states.GetComponent<timerscript>();
		// One frame's decrement takes 125.4 just below 125.39. That reads as 2 minutes, 5 seconds
		// and 38 hundredths, and the text stays frozen while paused.
		timer.time = 125.4f;
		Engine.Step();
		Assert.Equal("02:05:38", timer.timetext.text);
		Program.Pause();
		Engine.Step(10);
		Assert.Equal("02:05:38", timer.timetext.text);
		Program.Resume();
		// 0.01 runs out in the first frame, and 40 frames cover the end panel delay.
		timer.time = 0.01f;
		Engine.Step(40);
		Assert.True(Program.states.failed.activeSelf);
	}

	[Fact]
	public void HealthBarFollowsHealthAndTheLevelFailsAtZero() {
		Program.Load(1);
		// 600 calls leave the bar at 0.4 of full scale. Calling until playerhlth reaches 0 fails
		// the level.
		for (int i = 0; i < 600; i++)
			playerhealth.sethealth();
		Engine.Step();
		Assert.InRange(GameObject.Find("HealthBar").transform.localScale.x, 0.39f, 0.41f);
		while (playerhealth.playerhlth > 0)
			playerhealth.sethealth();
		Engine.Step(40);
		Assert.True(Program.states.failed.activeSelf);
	}
}
