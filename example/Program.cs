/*
 * Builds each scene of the game in code and then acts as a console host. Main registers the
 * scenes, loads loading, runs one frame and hands every input line to Command. Command turns a
 * line into a frame step, a reflected method call, fake input, a slider value, damage or a screen
 * size, and prints any exception's message instead of stopping. Show prints the active texts,
 * images, sliders and cameras, the last frame's GUI draws, the volume and the saved settings.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;
using Object = UnityEngine.Object;

// Plays the engine's part: builds the game's scenes in code, runs frames and feeds the input typed at it.
public class Program {

	// The assets that every scene shares: one mixer and blank placeholders.
	static AudioMixer mixer = new AudioMixer { name = "master" };
	/// <summary>
	/// Object.ToString gives the name, so Show prints an image using one of these as, for example,
	/// image sound: soundOn.
	/// </summary>
	static Sprite soundOn = new Sprite { name = "soundOn" };
	static Sprite soundOff = new Sprite { name = "soundOff" };
	static Sprite accelOn = new Sprite { name = "accelOn" };
	static Sprite accelOff = new Sprite { name = "accelOff" };
	static Sprite newResult = new Sprite { name = "newResult" };

	/// <summary>
	/// Makes a GameObject with this name, under parent's transform when a live parent is given, and
	/// returns its T. The constructor already adds a Transform, so Add&lt;Transform&gt; hands back
	/// that one instead of a second.
	/// </summary>
	static T Add<T> (string name, Component parent = null) where T : Component {
		GameObject go = new GameObject(name);
		if(parent) { go.transform.parent = parent.transform; }
		return go.GetComponent<T>() ?? go.AddComponent<T>();
	}

	/// <summary>
	/// Each builder runs inside Application.Frame when its scene loads. Behaviours added there get
	/// Awake only after the builder returns, so every field set in it is in place before Awake or
	/// Start reads it.
	/// </summary>
	public static void Scenes () {
		Application.AddScene("loading", () => {
			Add<loadMenu>("loadMenu");
			Add<GoogleAnalytics>("analytics").gameObject.AddComponent<DontDestroy>();
		});
		Application.AddScene("MainMenu", () => {
			mainMenu menu = Add<mainMenu>("mainMenu");
			menu.worldWardestroyed = Add<Text>("worldWardestroyed", menu);
			menu.modernWardestroyed = Add<Text>("modernWardestroyed", menu);
			menu.worldWarscore = Add<Text>("worldWarscore", menu);
			menu.modernWarscore = Add<Text>("modernWarscore", menu);
			menu.soundOnOff = Add<Image>("sound", menu);
			menu.soundOn = soundOn;
			menu.soundOff = soundOff;
			menu.controlsToggle = Add<Image>("controls", menu);
			menu.accelOn = accelOn;
			menu.accelOff = accelOff;
			menu.master = mixer;
		});
		Application.AddScene("loading2", () => Add<selectControls>("selectControls"));
		Application.AddScene("WorldWar", Level);
		Application.AddScene("ModernWar", Level);
	}

	static void Level () {
		Add<GameManager>("GameManager");
		GameUI ui = Add<GameUI>("GameUI");
		ui.menuButtons = Add<Transform>("menuButtons", ui).gameObject;
		Slider accel = Add<Slider>("Acceleration", ui.menuButtons.transform);
		accel.gameObject.AddComponent<getSensitivity>().sensValue = Add<Text>("sensValue", accel);
		// Hidden once its children exist. Until it is set active again, they are out of reach of
		// GameObject.Find and Show and get no frame messages.
		ui.menuButtons.SetActive(false);
		ui.menuGameOver = Add<Transform>("menuGameOver", ui).gameObject;
		Add<Text>("textDestroyed", ui.menuGameOver.transform);
		Add<Text>("textScore", ui.menuGameOver.transform);
		Add<Image>("destNewResult", ui.menuGameOver.transform).sprite = newResult;
		Add<Image>("scoreNewResult", ui.menuGameOver.transform).sprite = newResult;
		ui.menuGameOver.SetActive(false);
		ui._destroyed = Add<Text>("destroyed", ui);
		ui._score = Add<Text>("score", ui);
		ui._time = Add<Text>("time", ui);
		ui._armor = Add<Slider>("armor", ui);
		ui.soundOnOff = Add<Image>("sound", ui);
		ui.soundOn = soundOn;
		ui.soundOff = soundOff;
		ui.master = mixer;
		ui.controlsToggle = Add<Image>("controls", ui);
		ui.accelOn = accelOn;
		ui.accelOff = accelOff;
		ui.stick = Add<Transform>("stick", ui).gameObject;
		Add<Transform>("knob", Add<Transform>("ring", ui.stick.transform));
		ui.stick.AddComponent<scrollFix>();
		ui.calibrate = Add<Transform>("calibrate", ui).gameObject;
		Add<Transform>("switchWeapon", ui);
		Add<Transform>("attack", ui).localPosition = new Vector3(-700, 42, 0);

		Plane_Player player = Add<Plane_Player>("Player");
		// Fetched, not added: adding Plane_Player must already have put a RadarSystem and an
		// Indicator on the Player.
		RadarSystem radar = player.GetComponent<RadarSystem>();
		radar.NavTexture = new Texture2D { name = "radar" };
		// Placed for tilt mode, where GameUI.Start leaves it.
		radar.PositionAlignment = HWRcomponent.Alignment.RightBot;
		// RadarSystem places its 200-pixel radar at RightBot on a 1920 by 1080 screen at 1720,
		// 880. This offset moves it to 1712, 872, where the tests expect it in tilt mode.
		radar.PositionOffset = new Vector2(-8, -8);
		WeaponLauncher gun = Add<WeaponLauncher>("gun", player);
		gun.InfinityAmmo = true;
		gun.Icon = new Texture2D { name = "gunIcon" };
		WeaponLauncher missiles = Add<WeaponLauncher>("missiles", player);
		missiles.Ammo = 4;
		missiles.Icon = new Texture2D { name = "missileIcon" };
		// Index 0 is the gun and 1 the missiles, so one SwitchWeapon selects the missiles.
		player.gameObject.AddComponent<WeaponController>().WeaponLists = new WeaponLauncher[] { gun, missiles };
		player.gameObject.AddComponent<DamageManager>();
		Camera cockpit = Add<Camera>("cockpit", player);
		// Off at first, so Show lists only FlightCamera among the cameras.
		cockpit.enabled = false;
		player.GetComponent<Indicator>().CockpitCamera = new Camera[] { cockpit };
		for (int i = 1; i <= 2; i++) {
			Plane_AI enemy = Add<Plane_AI>("Enemy" + i);
			enemy.gameObject.AddComponent<EnemyDead>();
			enemy.gameObject.AddComponent<DamageManager>();
		}
		// FlightView's Awake adds this camera first to its list, making the flight view camera 0.
		Add<Camera>("FlightCamera").gameObject.AddComponent<FlightView>().gameObject.AddComponent<fitScreen>();
	}

	/// <summary>
	/// GameObject.Find skips inactive objects, so nothing under a hidden menu can be named. The
	/// exception reaches Command, which prints it.
	/// </summary>
	static GameObject Find (string name) {
		GameObject go = GameObject.Find(name);
		if(!go) { throw new Exception("No active object " + name); }
		return go;
	}

	public static void Command (string line) {
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			switch(w.Length > 0 ? w[0] : "") {
				case "": break;
				// Each frame is a thirtieth of a second before timeScale, so frames 30 is one
				// second of play.
				case "frames": for (int i = 0; i < int.Parse(w[1]); i++) { Application.Frame(1 / 30f); } break;
				case "click": Click(Find(w[1]), w[2], w.Length > 3 ? new object[] { w[3] } : null); break;
				// The key is down during the next frame only, because Frame clears pressed keys at
				// its end.
				case "key": Input.PressKey(Enum.Parse<KeyCode>(w[1])); break;
				case "touch": Input.touches = new Touch[] { new Touch { position = new Vector2(float.Parse(w[1]), float.Parse(w[2])) } }; break;
				case "untouch": Input.touches = new Touch[0]; break;
				case "tilt": Input.acceleration = new Vector3(float.Parse(w[1]), float.Parse(w[2]), float.Parse(w[3])); break;
				case "slide": Find(w[1]).GetComponent<Slider>().value = float.Parse(w[2]); break;
				case "hit": Find(w[1]).GetComponent<DamageManager>().ApplyDamage(new DamagePackage { Damage = int.Parse(w[2]), Owner = w.Length > 3 ? Find(w[3]) : null }); break;
				case "screen": Screen.width = int.Parse(w[1]); Screen.height = int.Parse(w[2]); break;
				case "show": Show(); break;
				default: Console.WriteLine("Unknown command " + w[0]); break;
			}
		} catch (Exception e) {
			// Invoke wraps what a called method throws in a TargetInvocationException, so the
			// inner message is the one printed.
			Console.WriteLine((e.InnerException ?? e).Message);
		}
	}

	/// <summary>
	/// Calls the first public method of that name found on the object's MonoBehaviours, taken in
	/// the order they were added.
	/// </summary>
	static void Click (GameObject go, string method, object[] args) {
		foreach (Component component in go.GetComponents(typeof(MonoBehaviour))) {
			MethodInfo m = component.GetType().GetMethod(method);
			if(m != null) { m.Invoke(component, args); return; }
		}
		throw new Exception("No method " + method + " on " + go.name);
	}

	static void Show () {
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (Text t in Object.FindObjectsOfType(typeof(Text))) { Console.WriteLine("text " + t.gameObject.name + ": " + t.text); }
		foreach (Image i in Object.FindObjectsOfType(typeof(Image))) { Console.WriteLine("image " + i.gameObject.name + ": " + i.sprite); }
		foreach (Slider s in Object.FindObjectsOfType(typeof(Slider))) { Console.WriteLine("slider " + s.gameObject.name + ": " + s.value); }
		foreach (Camera c in Object.FindObjectsOfType(typeof(Camera))) { if(c.enabled) { Console.WriteLine("camera " + c.gameObject.name + " " + c.rect); } }
		GUI.drawn.ForEach(d => Console.WriteLine("gui " + d));
		float volume;
		// A volume that was never set leaves the out value at 0. So volume 0 prints both then and
		// for a mixer set to 0.
		mixer.GetFloat("volume", out volume);
		Console.WriteLine("volume " + volume);
		foreach (var setting in PlayerPrefs.saved) { Console.WriteLine("saved " + setting.Key + " = " + setting.Value); }
	}

	static void Main () {
		Scenes();
		Application.LoadLevel("loading");
		Application.Frame(1 / 30f);
		string line;
		while((line = Console.ReadLine()) != null) { Command(line); }
	}
}
