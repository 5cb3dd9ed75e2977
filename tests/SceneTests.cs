/*
 * Each test registers the example scenes, opens one by queuing it and running a single frame,
 * seeds PlayerPrefs where the scene reads them, and drives it with Program.Command lines. Show
 * clears the captured log after reading, so each check sees only what was printed since the
 * previous show. Level seeds controls, sound and a sensitivity of 5 before WorldWar opens, because
 * the scene reads them as it starts.
 */
using UnityEngine;
using Xunit;

// The jobs in the scenes that example/ builds, driven by its commands.
public class SceneTests : EngineTest {

	public SceneTests () {
		// AddScene overwrites by name, so registering again for each test adds no duplicates.
		Program.Scenes();
	}

	static void Do (params string[] lines) {
		foreach (string line in lines) { Program.Command(line); }
	}

	static T Get<T> () {
		return (T)(object)Object.FindObjectOfType(typeof(T));
	}

	// What was printed since the last show, and what show prints now.
	string Show () {
		Do("show");
		string shown = log.ToString();
		log.GetStringBuilder().Clear();
		return shown;
	}

	void Shows (params string[] parts) {
		string shown = Show();
		// Each part is a substring, so a rect check such as radar at (8, 872 ignores the width and
		// height.
		foreach (string part in parts) { Assert.Contains(part, shown); }
	}

	static void Open (string scene) {
		Application.LoadLevel(scene);
		// LoadLevel only queues the scene; this frame builds it and runs its Awake, Start, Update
		// and OnGUI.
		Do("frames 1");
	}

	static void Level (int acceleration, int sound = 1) {
		PlayerPrefs.SetInt("acceleration", acceleration);
		PlayerPrefs.SetInt("sound", sound);
		PlayerPrefs.SetFloat("AccelerationSensitivity", 5);
		Open("WorldWar");
	}

	[Fact]
	public void BootResetsTheRestartCountAndOpensTheMenu () {
		PlayerPrefs.SetInt("ads5", 3);
		Open("loading");
		Assert.Equal(0, PlayerPrefs.GetInt("ads5"));
		Do("frames 1");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void MainMenuWritesFirstStartDefaultsThenShowsRecordsAndSettings () {
		Open("loading");
		Do("frames 1");
		Shows("Analytics screen: Main menu", "saved AccelerationSensitivity = 5", "saved sound = 1", "image sound: soundOn", "volume 0");
		PlayerPrefs.SetInt("sound", 0);
		PlayerPrefs.SetInt("acceleration", 1);
		PlayerPrefs.SetInt("ModernWarkilled", 7);
		Open("MainMenu");
		Shows("modernWardestroyed: Destroyed: 7", "image sound: soundOff", "volume -79", "image controls: accelOn", "saved sound = 0");
	}

	[Fact]
	public void MenuSoundToggleSwitchesIconSettingAndMixer () {
		// Sound was never saved here, so GetInt reads it as 0, and one toggle is expected to save
		// 1.
		PlayerPrefs.SetInt("firststart", 1);
		Open("MainMenu");
		Do("click mainMenu SoundToggle");
		Shows("image sound: soundOn", "volume 0", "saved sound = 1");
	}

	[Fact]
	public void MenuControlsToggleSwitchesIconAndSetting () {
		Open("MainMenu");
		Do("click mainMenu ControlsToggle");
		Shows("image controls: accelOn", "saved acceleration = 1");
	}

	[Fact]
	public void LoadLevelRequestsAnAdUnlessForTheMenuAndLogsTheScreen () {
		Open("loading");
		Do("frames 1", "click mainMenu loadLevel MainMenu", "frames 1");
		// Going back to the menu is expected to request no ad; the war scene below is expected to
		// request one.
		Assert.DoesNotContain("Interstitial", Show());
		Do("click mainMenu loadLevel ModernWar", "frames 1");
		Shows("Interstitial requested", "Analytics screen: ModernWar", "scene ModernWar");
	}

	[Fact]
	public void SelectLevelSavesItAndOpensControlsChoice () {
		Open("MainMenu");
		Do("click mainMenu selectLevel ModernWar", "frames 1");
		Shows("scene loading2", "saved level = ModernWar");
	}

	[Fact]
	public void ChoosingControlsSavesThemAndOpensTheSavedLevel () {
		Open("loading2");
		Do("click selectControls selectAccelerometer", "frames 1");
		// No level is saved yet, so GetString gives an empty name. LoadLevel logs that it cannot
		// load it, and the scene stays loading2.
		Shows("Scene '' couldn't be loaded", "scene loading2", "saved acceleration = 1");
		PlayerPrefs.SetString("level", "WorldWar");
		Do("click selectControls selectButtons", "frames 1");
		Shows("Interstitial requested", "scene WorldWar", "saved acceleration = 0");
	}

	[Fact]
	public void LevelStartSetsSoundControlsAndRadar () {
		Level(0);
		// The radar is expected at 8, 872 with buttons and at 1712, 872 with tilt. The tilt spot
		// is a 200-pixel square in the bottom right of 1920 by 1080, moved by -8, -8.
		Shows("image sound: soundOn", "volume 0", "image controls: accelOff", "radar at (8, 872");
		Assert.True(GameObject.Find("stick") && !GameObject.Find("calibrate"));
		Level(1, 0);
		Shows("image sound: soundOff", "volume -79", "image controls: accelOn", "radar at (1712, 872");
		Assert.True(GameObject.Find("calibrate") && !GameObject.Find("stick"));
	}

	[Fact]
	public void HudShowsScoreThreeDigitKillsTimeArmourAndAmmo () {
		Level(0);
		GameManager game = Get<GameManager>();
		game.Score = 30;
		game.Killed = 7;
		// Damage 25 against 100 HP is expected to read as armor 0.75. Killed 7 is expected to read
		// as 007, and 30 frames of a thirtieth of a second as TIME: 1.
		Do("hit Player 25", "click GameUI SwitchWeapon", "frames 30");
		Shows("SCORE: 30", "destroyed: 007", "TIME: 1", "armor: 0.75", "missileIcon at (1790, 540", "label 4 at (1824, 620");
		game.Killed = 42;
		Do("frames 1");
		Shows("destroyed: 042");
		game.Killed = 120;
		Do("key Escape", "frames 1");
		Shows("destroyed: 120");
		Assert.Equal(2, Get<GameUI>().Mode);
	}

	[Fact]
	public void PauseStopsTimeSilencesAndSwitchesPartsOff () {
		Level(0);
		Do("click GameUI PauseGame", "frames 1");
		// Pausing is expected to set timeScale to 0. Frame multiplies the step by it, so deltaTime
		// and the play time stop.
		float time = Get<GameManager>().time;
		Do("frames 10");
		Assert.Equal(time, Get<GameManager>().time);
		Shows("volume -79");
		Assert.True(GameObject.Find("menuButtons"));
		Assert.False(Get<WeaponController>().enabled || Get<RadarSystem>().enabled || Get<Indicator>().enabled);
	}

	[Fact]
	public void ResumeRunsTimeAndBringsSoundAndPartsBack () {
		Level(0);
		Do("click GameUI PauseGame", "frames 1", "click GameUI ResumeGame", "frames 1");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Get<WeaponController>().enabled && Get<RadarSystem>().enabled && Get<Indicator>().enabled);
		Shows("volume 0");
	}

	[Fact]
	public void EveryFifthRestartRequestsAnAd () {
		Level(0);
		// Starting from 3, the second restart is expected to request an ad and reset ads5 to 0.
		PlayerPrefs.SetInt("ads5", 3);
		Get<GameManager>().Score = 50;
		Do("click GameUI RestartGame", "frames 1");
		Assert.Equal(0, Get<GameManager>().Score);
		Assert.DoesNotContain("Interstitial", Show());
		Do("click GameUI RestartGame", "frames 1");
		Shows("Interstitial requested", "scene WorldWar", "saved ads5 = 0");
	}

	[Fact]
	public void ChangeCameraGoesThroughTheCockpitAndBack () {
		Level(0);
		Do("click GameUI ChangeCamera");
		string shown = Show();
		Assert.Contains("camera cockpit", shown);
		Assert.DoesNotContain("camera FlightCamera", shown);
		Do("click GameUI ChangeCamera");
		Shows("camera FlightCamera");
	}

	[Fact]
	public void SwitchWeaponWrapsRound () {
		Level(0);
		Do("click GameUI SwitchWeapon");
		Assert.Equal(1, Get<WeaponController>().CurrentWeapon);
		Do("click GameUI SwitchWeapon");
		Assert.Equal(0, Get<WeaponController>().CurrentWeapon);
	}

	[Fact]
	public void BackToTheMenuRunsTimeAgain () {
		Level(0);
		Do("click GameUI PauseGame", "frames 1", "click GameUI gotoMainManu", "frames 1");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void SensitivitySliderShowsAndSavesTenTimesItsValue () {
		Level(1);
		Do("click GameUI PauseGame", "frames 2");
		// A saved sensitivity of 5 is expected to show as 0.5 on the slider.
		Shows("slider Acceleration: 0.5", "Sensetivity 5");
		Do("slide Acceleration 0.3", "click GameUI SetSensitivity");
		// A slider value of 0.3 is expected to save as 3, compared to 4 decimal places.
		Assert.Equal(3, PlayerPrefs.GetFloat("AccelerationSensitivity"), 4);
	}

	[Fact]
	public void InGameSoundToggleSwitchesIconSettingAndMixer () {
		Level(0);
		Do("click GameUI SoundToggle");
		Shows("image sound: soundOff", "volume -79", "saved sound = 0");
	}

	[Fact]
	public void InGameControlsToggleMovesButtonsRadarAndFireArea () {
		Level(0);
		Do("click GameUI ControlsToggle", "frames 1");
		PlayerController play = Get<PlayerController>();
		Assert.True(play.Acceleration);
		// On 1920 by 1080, the tilt fire area is the right half. After toggling back, it is the
		// left half up to 720, two thirds of the height.
		Assert.Equal(new Rect(960, 0, 960, 1080), play.fireTouch.Area);
		Assert.Equal(-763, GameObject.Find("switchWeapon").transform.localPosition.x);
		Assert.Equal(700, GameObject.Find("attack").transform.localPosition.x);
		Assert.True(GameObject.Find("calibrate") && !GameObject.Find("stick"));
		Shows("radar at (1712, 872", "saved acceleration = 1");
		Do("click GameUI ControlsToggle", "frames 1");
		Assert.Equal(new Rect(0, 0, 960, 720), play.fireTouch.Area);
		Shows("radar at (8, 872", "saved acceleration = 0");
	}

	[Fact]
	public void AnAdIsRequestedAfterEvery120SecondsOfUnpausedPlay () {
		Level(0);
		// 120 s at 30 frames a second is 3600 frames. With the opening frame, 3596 have run here,
		// and 10 more pass the mark.
		Do("frames 3595");
		Assert.DoesNotContain("Interstitial", Show());
		Do("frames 10");
		Shows("Interstitial requested");
		Do("click GameUI PauseGame", "frames 4000");
		Assert.DoesNotContain("Interstitial", Show());
	}

	[Fact]
	public void TiltSteersFromTheCalibratedLevelAndTouchFiresWithAmmoAndReload () {
		// Tilt is 0.1 when the scene opens and is expected to become the level. (0.2 minus 0.1)
		// times 5 per frame, over 2 frames, turns x by 1.
		Input.acceleration = new Vector3(0.1f, 0, 0);
		Level(1);
		Do("tilt 0.2 0 0", "frames 2");
		Assert.Equal(1, Get<PlayerController>().transform.eulerAngles.x, 3);
		WeaponLauncher missiles = Get<WeaponController>().WeaponLists[1];
		// The missiles are selected, but a touch at x 100 lies outside the right-half tilt fire
		// area, so none is spent.
		Do("click GameUI SwitchWeapon", "touch 100 500", "frames 5");
		Assert.Equal(4, missiles.Ammo);
		// Held for 5 frames at x 1500, the touch fires once a frame. It spends all 4 missiles and
		// starts the reload; the fifth shot finds no ammo.
		Do("touch 1500 500", "frames 5", "untouch", "frames 15");
		Assert.Equal(0, missiles.Ammo);
		Shows("label Reloading 28% at (20, 500");
		// Each frame takes 1/60 off the reload progress. These 45 frames plus the 15 above pass
		// the 60 that finish it.
		Do("frames 45");
		Assert.Equal(4, missiles.Ammo);
	}

	[Fact]
	public void PlayerShotDownShowsResultsAndKeepsOnlyBeatenRecords () {
		Level(0);
		// Two kills beat the saved 1, but the expected score of 20 only equals the saved 20, so
		// only the destroyed record is new.
		PlayerPrefs.SetInt("WorldWarkilled", 1);
		PlayerPrefs.SetInt("WorldWarscore", 20);
		Do("hit Enemy1 100 Player", "hit Enemy2 100 Player", "hit Player 100", "frames 1");
		string shown = Show();
		Assert.Contains("textDestroyed: Destroyed: 2", shown);
		Assert.Contains("textScore: Score: 20", shown);
		Assert.Contains("saved WorldWarkilled = 2", shown);
		Assert.Contains("destNewResult: newResult", shown);
		Assert.DoesNotContain("scoreNewResult", shown);
	}
}
