// The start: plays Unity's part on the stand-in in stubs/. It builds the menu and game scenes as the
// scene files would, steps frames and turns commands, one a line on standard input, into the host's events.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shared handles to the current scene's objects for Command, Status and the tests; Menu and Play
/// reassign the ones they build.
/// </summary>
public class Program {
	public static SmoothPosition camera;
	public static GameObject mainMenu, carPanel;
	public static CarSelection carSelection;
	public static SelectMode selectMode;
	public static LevelManager levelManager;
	public static VehicalManager vmgr;
	public static Image healthBar;

	public static void Main() {
		Menu();
		string line;
		// Runs until standard input ends and ReadLine gives null; a command that throws prints the
		// line and its message, and the loop goes on.
		while ((line = Console.ReadLine()) != null) {
			try { Console.WriteLine(Command(line)); }
			catch (Exception e) { Console.WriteLine(line + ": " + e.Message); }
		}
	}

	/// <summary>
	/// Objects start inactive, so their components get no Awake or OnEnable until the fields are
	/// wired and SetActive(true) is called.
	/// </summary>
	static GameObject Make(string name, Transform parent = null) {
		var g = new GameObject(name);
		g.SetActive(false);
		g.transform.SetParent(parent);
		return g;
	}
	/// <summary>
	/// A template holding one component of type T; it stays inactive, so that component never wakes
	/// by itself.
	/// </summary>
	static GameObject Prefab<T>() where T : MonoBehaviour, new() {
		var g = Make(typeof(T).Name);
		g.AddComponent<T>();
		return g;
	}
	static Transform Point(float x, float y, float z) {
		var t = new GameObject("point").transform;
		t.position = new Vector3(x, y, z);
		return t;
	}

	public static void Menu() {
		Host.Unload();
		var l = Make("Loader");
		var loader = l.AddComponent<Loader>();
		loader.gameManager = Prefab<GameManager>();
		loader.soundManager = Prefab<SoundManager>();
		loader.AdmobBanner_ = Prefab<AdmobBanner>();
		loader.AdmobInterstitial_ = Prefab<AdmobInterstitial>();
		// Activated only after all four templates are set, so Loader's Awake and OnEnable already
		// see them.
		l.SetActive(true);
		camera = new GameObject("Main Camera").AddComponent<SmoothPosition>();
		mainMenu = Make("MainMenu");
		var mm = mainMenu.AddComponent<MMScript>();
		mm.cameraPosition = camera;
		mm.mmCameraPos = Point(0, 2, -10);
		selectMode = mainMenu.AddComponent<SelectMode>();
		mainMenu.SetActive(true);
		// Stays hidden until the cars command; the three camera points sit at x 0, 5 and 10, one
		// per car.
		carPanel = Make("CarSelection");
		carSelection = carPanel.AddComponent<CarSelection>();
		carSelection.mainCamera = camera;
		carSelection.vehicleObjects = new GameObject[3];
		carSelection.carmeraTransform = new Transform[3];
		for (int i = 0; i < 3; i++) {
			carSelection.vehicleObjects[i] = new GameObject("Car" + (i + 1));
			carSelection.carmeraTransform[i] = Point(i * 5, 1, -5);
		}
	}

	public static void Play() {
		Host.Unload();
		var lm = Make("LevelManager");
		levelManager = lm.AddComponent<LevelManager>();
		// One inactive Level child per configured level, Level1 to Level10 with the default count
		// of ten.
		for (int i = 1; i <= GameConfiguration.totalNumberOfLevel; i++)
			Make("Level" + i, lm.transform).AddComponent<Level>();
		levelManager.failDialouge = Make("FailDialouge");
		levelManager.SuccessDialouge = Make("SuccessDialouge");
		levelManager.levelTime = new GameObject("LevelTime").AddComponent<LevelTime>();
		levelManager.levelTime.levelManager = levelManager;
		// Reads GameManager.instance, so a GameManager must already exist, as after Menu.
		levelManager.testMode = GameManager.instance.TestMode;
		var vm = Make("VehicalManager");
		levelManager.vmgr = vmgr = vm.AddComponent<VehicalManager>();
		healthBar = new GameObject("HealthBar").AddComponent<Image>();
		vmgr.vehicals = new Vehical[3];
		for (int i = 0; i < 3; i++) {
			// Each car gets a Rigidbody for pausing, the Collider that finish sends, a
			// HealthManager on the shared bar, and a Roof child at index 0.
			var car = Make("Car" + (i + 1), vm.transform);
			vmgr.vehicals[i] = car.AddComponent<Vehical>();
			car.AddComponent<Rigidbody>();
			car.AddComponent<Collider>();
			var health = car.AddComponent<HealthManager>();
			health.healthBar = healthBar;
			health.levelManager = levelManager;
			var roof = new GameObject("Roof");
			roof.transform.SetParent(car.transform);
			var fail = roof.AddComponent<LevelFailIfCollidedWithTags>();
			fail.tags = new[] { "Ground" };
			fail.levelManager = levelManager;
		}
		vm.SetActive(true);
		lm.SetActive(true);
		var gp = Make("GamePlayManager");
		gp.AddComponent<GamePlayManager>().vmgr = vmgr;
		gp.SetActive(true);
		// One zero-length frame runs every Start; deltaTime is zero, so the level timer does not
		// move.
		Host.Frame(0);
	}

	/// <summary>
	/// The object the car collides with, named and tagged after the given tag.
	/// </summary>
	static GameObject Touching(string tag) {
		var g = new GameObject(tag);
		g.tag = tag;
		return g;
	}

	public static string Command(string line) {
		// Words are split on spaces; the second is the argument, empty if missing, so mode or wait
		// without a number throws in Parse.
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string arg = word.Length > 1 ? word[1] : "";
		GameObject car = vmgr == null ? null : vmgr.currentVehical.gameObject;
		switch (word.Length > 0 ? word[0] : "") {
			case "menu":
			case "cars":
				// The stub's == counts a destroyed object as null, so after play unloaded the menu
				// this builds it again.
				if (mainMenu == null) Menu();
				mainMenu.SetActive(word[0] == "menu");
				carPanel.SetActive(word[0] == "cars");
				break;
			case "left": carSelection.left(); break;
			case "right": carSelection.right(); break;
			case "mode": selectMode.SelectGameMode(int.Parse(arg)); break;
			case "play": Play(); break;
			case "wait":
				// Steps tenth-second frames: wait 61 gives 610 frames, wait 0.1 gives one.
				for (int i = (int)Math.Round(float.Parse(arg) * 10); i > 0; i--) Host.Frame(0.1f);
				break;
			case "hit":
				car.SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(float.Parse(arg), 0, 0), gameObject = Touching("Untagged") });
				break;
			case "roof":
				car.transform.GetChild(0).gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = Touching(arg) });
				break;
			case "finish": levelManager.getCurrentLevel().SendMessage("OnTriggerEnter", car.GetComponent<Collider>()); break;
			default: return "unknown command: " + line;
		}
		return Status();
	}

	/// <summary>
	/// Without a level manager only the camera position is shown; in a level, time and health to
	/// one decimal, then any failure or completion.
	/// </summary>
	static string Status() {
		var gm = GameManager.instance;
		string s = "level " + gm.Level + ", unlocked " + gm.UnlockedLevel + ", mode " + gm.gameMode + ", car " + GameConstants.SelectedVehicle;
		if (levelManager == null) return s + ", camera " + camera.transform.position;
		return s + ", time left " + levelManager.levelTime.timeLeft.ToString("0.0") + ", health " + healthBar.fillAmount.ToString("0.0")
			+ (levelManager.failDialouge.activeSelf ? ", failed: " + gm.levelFailedby : "")
			+ (levelManager.SuccessDialouge.activeSelf ? ", level complete" : "");
	}
}
