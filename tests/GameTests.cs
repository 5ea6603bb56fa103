/*
 * xUnit tests drive the game through Program's Menu and Command as the console would, then check
 * the managers' static state. The constructor wipes all objects and prefs, resets static settings
 * and counters, and rebuilds the menu, so each test starts at car 1. Time passes only through wait
 * commands.
 */
using StartApp;
using UnityEngine;
using Xunit;
using static Program;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh through the example's scenes and commands.
public class GameTests {
	public GameTests() {
		// Persistent objects go too, and the stub's == then counts them as null, so SoundManager
		// registers anew.
		Host.Unload(true);
		PlayerPrefs.DeleteAll();
		GameConstants.SelectedVehicle = 1;
		GameConfiguration.TestMode = false;
		Handheld.vibrations = 0;
		StartAppWrapper.splashes = 0;
		Menu();
	}

	static GameManager gm => GameManager.instance;
	static Vehical car => vmgr.currentVehical;
	/// <summary>
	/// Status text is discarded, and unlike Main any exception fails the test.
	/// </summary>
	static void Run(params string[] commands) {
		foreach (var c in commands) Command(c);
	}

	[Fact]
	public void StartUpMakesManagersAndLoadsAds() {
		Assert.True(GameManager.isActive);
		Assert.NotNull(SoundManager.instance);
		Assert.Equal(1, StartAppWrapper.splashes);
		Assert.True(AdmobBanner.instance.showing);
		Assert.True(AdmobInterstitial.instance.loaded);
		var sound = SoundManager.instance;
		Run("play", "menu");
		Assert.Same(sound, SoundManager.instance);
	}

	[Fact]
	public void MenuCameraGlidesToMenuPoint() {
		Run("wait 10");
		Assert.Equal(-10, camera.transform.position.z, 2);
		Assert.Equal(2, camera.transform.position.y, 2);
	}

	[Fact]
	public void CarChoiceRecordsCarAndReopensAtIt() {
		Run("cars", "right");
		Assert.Equal(2, GameConstants.SelectedVehicle);
		Run("menu", "cars", "wait 10");
		Assert.Equal(5, camera.transform.position.x, 2);
	}

	[Fact]
	public void CarChoiceIsClampedAtBothEnds() {
		Run("cars", "left");
		Assert.Equal(1, GameConstants.SelectedVehicle);
		Run("right", "right", "right");
		Assert.Equal(3, GameConstants.SelectedVehicle);
		Assert.Same(carSelection.carmeraTransform[2], camera.targetPosition);
	}

	[Fact]
	public void ModeButtonsPickModeAndOthersChangeNothing() {
		Run("mode 2");
		Assert.Equal(GameManager.GameModes.stunt_mode, gm.gameMode);
		Run("mode 3", "mode 9");
		Assert.Equal(GameManager.GameModes.waypoint_mode, gm.gameMode);
		Run("mode 1");
		Assert.Equal(GameManager.GameModes.free_mode, gm.gameMode);
	}

	[Fact]
	public void LevelStartShowsChosenCarAndCurrentLevel() {
		Run("cars", "right");
		Time.timeScale = 0;
		gm.levelFailedby = GameManager.LevelFailedReason.Crashed;
		Run("play");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(GameManager.LevelFailedReason.NotFailed, gm.levelFailedby);
		Assert.Same(vmgr.vehicals[1], car);
		Assert.True(car.vehicleActive);
		Assert.False(vmgr.vehicals[0].gameObject.activeSelf);
		Assert.True(car.gameObject.activeSelf);
		Assert.True(levelManager.levels[0].activeSelf);
		Assert.False(levelManager.levels[1].activeSelf);
	}

	[Fact]
	public void TestModeFromConfigurationStartsTestLevel() {
		// Set before the rebuilt menu so gm.TestMode picks it up; the second play stays on
		// levels[0] though Level is 2.
		GameConfiguration.TestMode = true;
		Host.Unload(true);
		Menu();
		Assert.True(gm.TestMode);
		Run("play", "finish", "play");
		Assert.Equal(2, gm.Level);
		Assert.Same(levelManager.levels[0], levelManager.getCurrentLevel());
	}

	[Fact]
	public void FinishCompletesAndSavesLevel() {
		// Finishing level 1 should move to 2, unlock 2, stop the timer and freeze and hide the
		// car; a later finish does not lower 5.
		Run("play", "finish");
		Assert.Equal(2, gm.Level);
		Assert.Equal(2, gm.UnlockedLevel);
		Assert.True(levelManager.SuccessDialouge.activeSelf);
		Assert.False(levelManager.levelTime.timeEnabled);
		Assert.True(car.GetComponent<Rigidbody>().isKinematic);
		Assert.False(car.gameObject.activeSelf);
		Host.Unload(true);
		Assert.Equal(2, gm.UnlockedLevel);
		gm.UnlockedLevel = 5;
		Run("play", "finish");
		Assert.Equal(5, gm.UnlockedLevel);
	}

	static void AssertFailed(GameManager.LevelFailedReason reason) {
		Assert.True(levelManager.failDialouge.activeSelf);
		Assert.False(car.vehicleActive);
		Assert.True(car.GetComponent<Rigidbody>().isKinematic);
		Assert.Equal(reason, gm.levelFailedby);
	}

	[Fact]
	public void TimeUpFailsLevelOnce() {
		// The timer starts at 60 seconds: 30 leave it running, 31 more cross zero, and a further 5
		// must not report again.
		Run("play", "wait 30");
		Assert.False(levelManager.failDialouge.activeSelf);
		Run("wait 31");
		AssertFailed(GameManager.LevelFailedReason.TimeUp);
		gm.levelFailedby = GameManager.LevelFailedReason.NotFailed;
		Run("wait 5");
		Assert.Equal(GameManager.LevelFailedReason.NotFailed, gm.levelFailedby);
	}

	[Fact]
	public void RoofOnTaggedObjectCrashes() {
		// Tree is not in the roof's tags; after Ground, the reason should stay Crashed past the
		// timer's end.
		Run("play", "roof Tree");
		Assert.False(levelManager.failDialouge.activeSelf);
		Run("roof Ground", "wait 61");
		AssertFailed(GameManager.LevelFailedReason.Crashed);
	}

	[Fact]
	public void FastHitsVibrateAndShrinkHealth() {
		// A hit at 2 is too slow to count; three at 5 each vibrate and take a tenth of health, 1
		// to 0.7.
		Run("play", "hit 2");
		Assert.Equal(0, Handheld.vibrations);
		Run("hit 5", "hit 5", "hit 5", "wait 0.1");
		Assert.Equal(3, Handheld.vibrations);
		Assert.Equal(0.7f, healthBar.fillAmount, 3);
		Assert.False(levelManager.failDialouge.activeSelf);
	}

	[Fact]
	public void TenthHitFailsLeavingReason() {
		Run("play");
		// Ten hits at 3 end the level while the reason stays NotFailed.
		for (int i = 0; i < 10; i++) Run("hit 3");
		AssertFailed(GameManager.LevelFailedReason.NotFailed);
	}

	[Fact]
	public void LevelsStayWithinRange() {
		// Level stays within 1 and 10: back from 1 stays 1, twelve steps forward stop at locked
		// 10, back gives 9.
		gm.PreviousLevel();
		Assert.Equal(1, gm.Level);
		Assert.False(gm.isCurrenLevelLocked());
		for (int i = 0; i < 12; i++) gm.NextLevel();
		Assert.True(gm.isCurrenLevelLocked());
		Assert.Equal(GameConfiguration.totalNumberOfLevel, gm.Level);
		gm.PreviousLevel();
		Assert.Equal(GameConfiguration.totalNumberOfLevel - 1, gm.Level);
	}

	[Fact]
	public void AdsOnCall() {
		AdNetwork.hideAdmob();
		Assert.False(AdmobBanner.instance.showing);
		AdNetwork.showAdMob();
		Assert.True(AdmobBanner.instance.showing);
		AdNetwork.showAdMobInterstitial();
		AdNetwork.showAdMobInterstitial();
		Assert.Equal(1, AdmobInterstitial.instance.shown);
		Assert.Equal(AdNetwork.APP_STORE_URL, AdNetwork.rateUsLink());
	}
}
