/*
 * Drives the in-game HUD and the pause and game-over menus, chosen by Mode on each OnGUI pass.
 * Mode 0 fills the score, kill count, time, armor and weapon readouts. Mode 1 shows the results
 * and stores per-level best kill and score counts in PlayerPrefs. Mode 2 stops time, mutes the
 * mixer and disables the player's components. UI button handlers switch Mode and undo or apply
 * those effects, so ResumeGame must re-enable whatever the pause branch disabled. Sound and
 * control choices persist under the "sound" and "acceleration" keys and are applied in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameUI : MonoBehaviour {

	public GUISkin skin;
	public Texture2D Logo;

	/// <summary>
	/// Screen state read by OnGUI: 0 is the HUD, 1 is game over and 2 is pause; any other value
	/// draws nothing.
	/// </summary>
	public int Mode=0;
	
	private GameManager game;
	private PlayerController play;
	private WeaponController weapon;
	private FlightView View;
	public GameObject menuButtons;
	public GameObject menuGameOver;
	public Text _destroyed;
	public Text _score;
	public Text _time;
	public Slider _armor;
	public Image soundOnOff;
	public Sprite soundOn;
	public Sprite soundOff;
	public UnityEngine.Audio.AudioMixer master;
	public Image controlsToggle;
	public Sprite accelOn;
	public Sprite accelOff;
	public GameObject stick;
	public GameObject calibrate;

	/// <summary>
	/// Seconds of scaled time since the last interstitial request. It stops advancing while paused,
	/// because Time.timeScale is then 0.
	/// </summary>
	private float admob_timer;

	// Use this for initialization
	void Start () {
		game = (GameManager)FindObjectOfType(typeof(GameManager));
		play = (PlayerController)FindObjectOfType(typeof(PlayerController));
		weapon = play.GetComponent<WeaponController>();
		View = GameObject.Find("FlightCamera").GetComponent<FlightView>();
		guiStyle.fontSize = 36;

		// A missing "sound" key reads as 0, so sound starts muted until the player turns it on. A
		// "volume" value of -79 is used throughout as muted and 0 as full level.
		if (PlayerPrefs.GetInt("sound") == 1) {
			soundOnOff.sprite = soundOn;
			master.SetFloat("volume",0.0f);
		} else {
			soundOnOff.sprite = soundOff;
			master.SetFloat("volume",-79.0f);
		}
		// Only stick mode moves the radar here, to the bottom-left with an offset of 8 in from the
		// corner; accelerometer mode keeps the radar's configured placement.
		if (PlayerPrefs.GetInt("acceleration") == 1) {
			controlsToggle.sprite = accelOn;
			stick.SetActive(false);
			calibrate.SetActive(true);
		} else {
			controlsToggle.sprite = accelOff;
			stick.SetActive(true);
			calibrate.SetActive(false);
			play.GetComponent<RadarSystem>().PositionAlignment = HWRcomponent.Alignment.LeftBot;
			play.GetComponent<RadarSystem>().PositionOffset = new Vector2(8,-8);
		}
		play.resetAccel();
	}

	/// <summary>
	/// Shared by the ammo and reload labels; Start sets its font size.
	/// </summary>
	GUIStyle guiStyle = new GUIStyle();

	/// <summary>
	/// Runs on every GUI event, possibly several times a frame, so each branch reapplies its texts
	/// and side effects repeatedly.
	/// </summary>
	public void OnGUI () {
		if(skin) {
			GUI.skin = skin;
		}

		switch(Mode) {
			case 0://Game HUD
				// Escape, which is also the Android back key, switches to pause from the next pass
				// on.
				if (Input.GetKeyDown(KeyCode.Escape)) { Mode = 2; }
				if(play) {
					play.Active = true;
					menuButtons.SetActive(false);
					
					_score.text = "SCORE: " + game.Score;
					// Pads the kill count to three digits: 7 shows "007", 42 shows "042" and 123
					// shows "123".
					if(game.Killed < 10) {
						_destroyed.text = "00"+game.Killed;
					} else if (game.Killed < 100) {
						_destroyed.text = "0" + game.Killed;
					} else _destroyed.text = "" + game.Killed;
					_time.text = "TIME: " + (int)game.time;
					// HP is divided by 100, so the slider is full at 100 HP.
					_armor.value = play.GetComponent<DamageManager>().HP/100f;
				
					// The weapon icon sits at mid-height, on the left in accelerometer mode and
					// near the right edge in stick mode.
					if(weapon.WeaponLists[weapon.CurrentWeapon].Icon) {
						if(PlayerPrefs.GetInt("acceleration")==1) {
							GUI.DrawTexture(new Rect(30, Screen.height/2, 97, 82 ), weapon.WeaponLists[weapon.CurrentWeapon].Icon);
						} else {
							GUI.DrawTexture(new Rect(Screen.width-130, Screen.height/2, 97, 82 ), weapon.WeaponLists[weapon.CurrentWeapon].Icon);
						}
					}
				
					GUI.skin.label.alignment = TextAnchor.UpperRight;
				
					// While the magazine is empty and ReloadingProcess is above 0, the label shows
					// (1 - ReloadingProcess) * 100, floored, so 0.25 shows "Reloading 75%".
					// Weapons with infinite ammo show neither this label nor the ammo count.
					if(weapon.WeaponLists[weapon.CurrentWeapon].Ammo <= 0 && weapon.WeaponLists[weapon.CurrentWeapon].ReloadingProcess > 0) {
						if(!weapon.WeaponLists[weapon.CurrentWeapon].InfinityAmmo) {
							if(PlayerPrefs.GetInt("acceleration")==1) {
								GUI.Label(new Rect(20,(Screen.height/2)-40,100, 60),"Reloading "+Mathf.Floor((1-weapon.WeaponLists[weapon.CurrentWeapon].ReloadingProcess)*100)+"%",guiStyle);
							} else {
								GUI.Label(new Rect(Screen.width*0.77f,(Screen.height/2)-40,100, 60),"Reloading "+Mathf.Floor((1-weapon.WeaponLists[weapon.CurrentWeapon].ReloadingProcess)*100)+"%",guiStyle);
							}
						}
					} else {
						if(!weapon.WeaponLists[weapon.CurrentWeapon].InfinityAmmo) {
							if(PlayerPrefs.GetInt("acceleration")==1) {
								GUI.Label(new Rect(20,(Screen.height/2)+80,100, 60),weapon.WeaponLists[weapon.CurrentWeapon].Ammo.ToString(),guiStyle);
							} else {
								GUI.Label(new Rect(Screen.width*0.95f,(Screen.height/2)+80,100, 60), weapon.WeaponLists[weapon.CurrentWeapon].Ammo.ToString(),guiStyle);
							}
						}
					}
				} else {
					// Reached when the player reference is missing. The references are looked up
					// again and the HUD is skipped for this pass.
					play = (PlayerController)FindObjectOfType(typeof(PlayerController));
					weapon = play.GetComponent<WeaponController>();
				}
			break;
			case 1://Game Over
				//Jeśli gra nadal trwa to gra ma zostanać przerwana
				if(play) { play.Active = false; }
				
				MouseLock.MouseLocked = false;
				
				//Zapisywanie informacji o zniszczonych wirusach oraz zdobytych punktach w tej rozgrzywce
				menuGameOver.transform.Find("textDestroyed").GetComponent<Text>().text = "Destroyed: " + game.Killed;
				menuGameOver.transform.Find("textScore").GetComponent<Text>().text = "Score: " + game.Score;
				// The best-score check runs only until the menu is activated, because activeSelf
				// becomes true at the end of this branch. The texts above still refresh on every
				// pass.
				if(!menuGameOver.activeSelf) {
					// Records are keyed by the level name plus "killed" or "score", and an unset
					// key reads as 0. When a record is not beaten, the matching new-result marker
					// is hidden.
					if(game.Killed > PlayerPrefs.GetInt(Application.loadedLevelName+"killed")) {
						PlayerPrefs.SetInt(Application.loadedLevelName + "killed", game.Killed);
					} else {
						menuGameOver.transform.Find("destNewResult").gameObject.SetActive(false);
					}
					
					if(game.Score > PlayerPrefs.GetInt(Application.loadedLevelName+"score")) {
						PlayerPrefs.SetInt(Application.loadedLevelName+"score",game.Score);
					} else {
						menuGameOver.transform.Find("scoreNewResult").gameObject.SetActive(false);
					}
				}
				//Wyświetlamy menu
				menuGameOver.SetActive(true);
			break;
			case 2://Pause
				if(play) { play.Active = false; }
				MouseLock.MouseLocked = false;

				//Przerywamy grę i wyciszamy dźwięk
				Time.timeScale = 0;
				menuButtons.SetActive(true);
				// Mutes the mixer whatever the sound setting is; ResumeGame restores the volume
				// only if "sound" is 1.
				master.SetFloat("volume",-79.0f);
				
				// ResumeGame re-enables these four components, so the two lists must stay in step.
				if(play.GetComponent<Indicator>()) { play.GetComponent<Indicator>().enabled = false; }
				if(play.GetComponent<ModernIndicator>()) { play.GetComponent<ModernIndicator>().enabled = false; }
				if(play.GetComponent<WeaponController>()) { play.GetComponent<WeaponController>().enabled = false; }
				if(play.GetComponent<RadarSystem>()) { play.GetComponent<RadarSystem>().enabled = false; }

				//wyświetlenie odpowiednich przycisków i ich grafik
				if(PlayerPrefs.GetInt("acceleration")==0) {
					controlsToggle.sprite = accelOff;
				} else {
					controlsToggle.sprite = accelOn;
				}
			break;
		}
	}
	void Update() {
		admob_timer+=Time.deltaTime;
		// After 120 seconds a load is requested and the count restarts from zero, dropping any
		// time past 120.
		if(admob_timer>120) {
			AdMob_Manager.Instance.LoadInterstitial(true);
			admob_timer = 0;
		}
	}

	//Wywoływana gdy gracz podejmuje decyzję o przerwaniu gry
	public void PauseGame() {
		Mode = 2;
	}
	//Wywoływana przy wciśnięciu przycisku wznów grę
	public void ResumeGame() {
		Mode = 0;
		// Restores the normal time scale that the pause branch set to 0.
		Time.timeScale = 1;
		//wyłączamy ciszę w grze jeśli gracz włączył dźwięk w opcjach
		if(PlayerPrefs.GetInt("sound")==1) { 
			master.SetFloat("volume",0.0f); 
		}
		if(play.GetComponent<Indicator>()) { play.GetComponent<Indicator>().enabled = true; }
		if(play.GetComponent<ModernIndicator>()) { play.GetComponent<ModernIndicator>().enabled = true; }
		if(play.GetComponent<WeaponController>()) { play.GetComponent<WeaponController>().enabled = true; }
		if(play.GetComponent<RadarSystem>()) { play.GetComponent<RadarSystem>().enabled = true; }
	}
	//Wywoływana gdy na ekranie menu gracz wcisną restart (reset gry)
	public void RestartGame() {
		Mode = 0;
		Time.timeScale = 1;
		// Counts restarts under "ads5". Counts 1 to 4 pass; on the fifth restart the count reaches
		// 5, so it is reset to 0 and an interstitial is requested.
		PlayerPrefs.SetInt("ads5", PlayerPrefs.GetInt("ads5")+1);
		if(PlayerPrefs.GetInt("ads5")>4)
		{
			PlayerPrefs.SetInt("ads5", 0);
			AdMob_Manager.Instance.LoadInterstitial(true);
		}
		// Reloads the current scene. The time scale is reset first because Time.timeScale is
		// global and carries over scene loads.
		Application.LoadLevel(Application.loadedLevelName);
	}
	//Przycisk zmiany kamery
	public void ChangeCamera() {
		View.SwitchCameras();
	}
	//Przycisk zmiany broni
	public void SwitchWeapon() {
		weapon.SwitchWeapon();
	}
	//Wyjscie z gry
	public void gotoMainManu() {
		Time.timeScale = 1;
		Mode = 0;
		Application.LoadLevel("Mainmenu");
	}
	//Zatwierdzanie czułości akcelerometra
	public void SetSensitivity() {
		// The slider value is multiplied by 10 before it is stored, so a slider at 0.5 stores 5.
		// getSensitivity divides by 10 when it fills the slider.
		play.AccelerationSensitivity = menuButtons.transform.Find("Acceleration").GetComponent<Slider>().value*10;
		PlayerPrefs.SetFloat("AccelerationSensitivity",play.AccelerationSensitivity);
	}
	//wyłączenie dźwięku (obsługa przycisku)
	public void SoundToggle() {
		// The shown sprite is the toggle state, so the image must hold soundOn or soundOff, as
		// Start ensures.
		if(soundOnOff.sprite == soundOn) {
			soundOnOff.sprite = soundOff;
			PlayerPrefs.SetInt("sound",0);
			master.SetFloat("volume",-79.0f);
		} else {
			soundOnOff.sprite = soundOn;
			PlayerPrefs.SetInt("sound",1);
			master.SetFloat("volume",0.0f);
		}
	}
	//obsługa przycisku wyboru sposobu kontroli sterowania samolotem
	public void ControlsToggle() {
		// Stick mode gives firing the rectangle from the origin that spans half the width and two
		// thirds of the height, moves the weapon button to x 763 and puts the radar bottom-left.
		// Accelerometer mode fires from the right half, mirrors the button to -763 and puts the
		// radar bottom-right.
		if(controlsToggle.sprite == accelOn) {
			controlsToggle.sprite = accelOff;
			PlayerPrefs.SetInt("acceleration",0);
			play.GetComponent<PlayerController>().Acceleration = false;
			play.GetComponent<PlayerController>().fireTouch = new TouchScreenVal(new Rect(0,0,Screen.width/2,(2*Screen.height)/3));
			GameObject.Find("switchWeapon").transform.localPosition = new Vector3(763,5,0);
			play.GetComponent<RadarSystem>().PositionAlignment = HWRcomponent.Alignment.LeftBot;
			play.GetComponent<RadarSystem>().PositionOffset = new Vector2(8,-8);
			stick.SetActive(true);
			calibrate.SetActive(false);
		} else {
			controlsToggle.sprite = accelOn;
			PlayerPrefs.SetInt("acceleration",1);
			play.GetComponent<PlayerController>().Acceleration = true;
			play.GetComponent<PlayerController>().fireTouch = new TouchScreenVal(new Rect(Screen.width/2,0,Screen.width/2,Screen.height));
			GameObject.Find("switchWeapon").transform.localPosition = new Vector3(-763,5,0);
			play.GetComponent<RadarSystem>().PositionAlignment = HWRcomponent.Alignment.RightBot;
			play.GetComponent<RadarSystem>().PositionOffset = new Vector2(-8,-8);
			stick.SetActive(false);
			calibrate.SetActive(true);
		}
		// The attack button's x is negated on every toggle, so it must start on the side that
		// matches the stored mode; its y is forced to 42.
		GameObject.Find("attack").transform.localPosition = new Vector3(-1*GameObject.Find("attack").transform.localPosition.x,42,0);
	}
}
