// The start: the host's part. It sets the build settings, builds each scene in code with only the
// objects that its scripts' fields need, wired as its scene file would be, and plays one short pass.
using System;
using UnityEngine;

public static class Program {
	// What the scene's NGUI buttons call.
	public static MenuScript menu;
	public static LevelsScript levels;
	public static ButtonScripts ui;
	public static GAMEStates states;

	public static void Main() {
		Say("Menu");
		Load(0);
		Say("Play");
		ui.Play();
		Say("A vehicle");
		ui.right();
		Say("Start");
		ui.starrt();
		Engine.Step();
		Say("Level 1");
		// Two frames, as in Load: if the handler asks for a scene, the first frame ends by
		// building it and the second runs its scripts' Start and Update. From then on ui and
		// states name that level's objects.
		levels.level1();
		Engine.Step(2);
		Say("Pause");
		Pause();
		Engine.Step();
		Say("Resume");
		Resume();
		Engine.Step();
		Say("Drive to the first bay and wait for the passenger");
		GameObject.Find("Truck").transform.position = new Vector3(0, 0, 20);
		// 240 frames of 1/60 s make 4 seconds of scaled time while timeScale is 1, which is what
		// WaitForSeconds counts down.
		Engine.Step(240);
		Say("Drive to the second bay");
		// The jump skips every point between. At z 60 the box spans 58 to 62, between the second
		// bay's boxes at 57 and 63.
		GameObject.Find("Truck").transform.position = new Vector3(0, 0, 60);
		Engine.Step(80);
		// CompletePanel is built inactive in Level, so true here means a script activated it.
		Say("Complete panel shown: " + states.complete.activeSelf);
		Say("Next");
		ui.Next();
		Engine.Step();
		Say("Loaded " + Application.loadedLevelName);
	}

	static void Say(string step) {
		Console.WriteLine("> " + step);
	}

	// Loads a scene by build index and runs its first frame.
	public static void Load(int index) {
		// Filled only on the first call, so later loads don't add the names twice. Index 0 is
		// MenuScene and index n is Level n, for n from 1 to 18.
		if (Engine.scenes.Count == 0) {
			Engine.scenes.Add("MenuScene");
			for (int n = 1; n <= 18; n++)
				Engine.scenes.Add("Level" + n);
			// Must be set before any load, because the engine's Load calls build with the scene
			// name.
			Engine.build = Build;
		}
		// Only records the index. An index outside the list is logged and nothing loads.
		Application.LoadLevel(index);
		// The first frame ends by building the scene. The second runs Start and then Update of its
		// scripts, since a script is started only on a frame that begins with it present.
		Engine.Step(2);
	}

	// The pause and resume buttons' onClick lists each hold two calls.
	public static void Pause() {
		states.ispause(true);
		ui.Pause();
	}
	public static void Resume() {
		states.ispause(false);
		ui.Resume();
	}
	// The fire levels' spray button, as NGUI's OnPress would call it.
	public static void Spray(bool pressed) {
		states.isspray(pressed);
	}

	static void Build(string scene) {
		if (scene == "MenuScene") {
			Menu();
			return;
		}
		Level();
		// Skips the five letters of Level and cycles the five layouts: Level1 gives 0, Parking;
		// Level5 gives 4, Helicopter; Level6 gives 0 again; Level18 gives 17 % 5 = 2, FireOne.
		int kind = (int.Parse(scene.Substring(5)) - 1) % 5;
		if (kind == 0)
			Parking();
		if (kind == 1)
			Plane();
		if (kind == 2)
			FireOne();
		if (kind == 3)
			FireTwo();
		if (kind == 4)
			Helicopter();
	}

	/// <summary>
	/// An inactive object is skipped by GameObject.Find, by Start and Update, and by the contact
	/// and ray checks until something activates it.
	/// </summary>
	static GameObject Make(string name, bool active) {
		GameObject go = new GameObject(name);
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// The size is the full width, height and length, so the box reaches half of each on either
	/// side of the position. Trigger boxes report OnTriggerEnter rather than OnCollisionEnter.
	/// </summary>
	static GameObject Box(string name, float x, float y, float z, float width, float height, float length, bool trigger) {
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		Collider box = go.AddComponent<Collider>();
		box.size = new Vector3(width, height, length);
		box.isTrigger = trigger;
		return go;
	}

	/// <summary>
	/// The child counts as active only while its parent is too. It keeps its own position, which
	/// stays at the origin.
	/// </summary>
	static GameObject Child(string name, GameObject parent, bool active) {
		GameObject go = Make(name, active);
		go.transform.parent = parent.transform;
		return go;
	}

	static void Menu() {
		UIPanel root = new GameObject("UI Root").AddComponent<UIPanel>();
		new GameObject("Fade").AddComponent<fade>().MyMenuGroup = root;
		// Levels and Loading start inactive and are shared: the same objects go to LevelsScript,
		// MenuScript and ButtonScripts.
		GameObject select = Make("Levels", false);
		GameObject loading = Make("Loading", false);
		// LevelsScript sits on the inactive Levels object, so the engine gives it no Start or
		// Update until that object is activated. Main can still call its methods directly.
		levels = select.AddComponent<LevelsScript>();
		levels.loading = loading;
		levels.levels = new GameObject[18];
		for (int i = 0; i < 18; i++)
			levels.levels[i] = new GameObject("Lock" + (i + 1));
		menu = new GameObject("Menu").AddComponent<MenuScript>();
		menu.loading = loading;
		menu.Levels = select;
		menu.UiRoot = root.gameObject;
		ui = new GameObject("Buttons").AddComponent<ButtonScripts>();
		ui.cam1 = new GameObject("MenuCamera");
		ui.cam = ui.cam2 = Make("GameCamera", false);
		ui.uiroot = root.gameObject;
		ui.mainmenu = new GameObject("MainMenu");
		ui.env = Make("Environment", false);
		ui.Uicanvas = Make("Canvas", false);
		ui.Limo1 = new GameObject("Limo1");
		ui.limo2 = Make("limo2", false);
		ui.limo3 = Make("limo3", false);
		ui.speed1 = new GameObject("Speed1");
		ui.speed2 = Make("Speed2", false);
		ui.speed3 = Make("Speed3", false);
		ui.lvl1 = select;
	}

	// What every level has: the state, its panels and button bar, the countdown, health, the
	// button handlers, the vehicle chosen and a fade panel.
	static void Level() {
		GameObject holder = new GameObject("GameStates");
		// Fields are set after AddComponent, which sends Awake at once, so Awake sees them unset.
		// Start, on the next frame, sees them filled.
		states = holder.AddComponent<GAMEStates>();
		states.failed = Make("FailedPanel", false);
		states.pause = Make("PausePanel", false);
		states.complete = Make("CompletePanel", false);
		states.butttons = new GameObject("ButtonBar");
		states.loading = Make("Loading", false);
		timerscript timer = holder.AddComponent<timerscript>();
		timer.timetext = new GameObject("Timer").AddComponent<UILabel>();
		timer.time = 120;
		playerhealth health = new GameObject("Health").AddComponent<playerhealth>();
		health.states = states;
		health.helthtxt = new GameObject("HealthBar").transform;
		// A new ButtonScripts replaces the menu's, whose object went with the rest of the old
		// scene.
		ui = new GameObject("Buttons").AddComponent<ButtonScripts>();
		ui.states = states;
		ui.PausePanel = states.pause;
		ui.failedpanel = states.failed;
		ui.CompletePanel = states.complete;
		ui.adds1 = Make("Ad1", false);
		ui.adss2 = Make("Ad2", false);
		playerPrefNewBehaviourScript vehicles = new GameObject("Vehicles").AddComponent<playerPrefNewBehaviourScript>();
		vehicles.limo1 = Make("Vehicle1", false);
		vehicles.limo2 = Make("Vehicle2", false);
		vehicles.limo3 = Make("Vehicle3", false);
		vehicles.limo4 = Make("Vehicle4", false);
		UIPanel panel = new GameObject("FadePanel").AddComponent<UIPanel>();
		// Starts transparent, unlike the menu's root, which keeps the default alpha of 1.
		panel.alpha = 0;
		new GameObject("Fade").AddComponent<fade>().MyMenuGroup = panel;
	}

	// The truck drives along z: the first bay's markers stand around z 20, the second's around z 60.
	static void Parking() {
		GameObject truck = Box("Truck", 0, 0, 0, 2, 2, 4, false);
		truck.tag = "Player";
		// The engine reports contacts only for pairs where at least one side has a Rigidbody. The
		// bay and edge boxes have none, so only the truck's overlaps are reported.
		truck.AddComponent<Rigidbody>();
		truck.AddComponent<RaYTruckBack>();
		truck.AddComponent<RaYTruckFront>();
		truck.AddComponent<RaYBackcom>();
		truck.AddComponent<RaYfrntcom>();
		Comleete parking = truck.AddComponent<Comleete>();
		parking.states = states;
		parking.yellow = new GameObject("Yellow").AddComponent<UISprite>();
		parking.ComYellow = new GameObject("ComYellow").AddComponent<UISprite>();
		parking.cam = Make("PassengerCamera", false);
		parking.rcccam = new GameObject("DriveCamera");
		parking.Point = Make("Point", false);
		parking.PointCom = Make("PointCom", false);
		parking.CarPoint = new GameObject("CarPoint");
		Box("RayColbck", 0, 0, 17, 2, 2, 1, true);
		Box("RayColfrnt", 0, 0, 23, 2, 2, 1, true);
		Box("RayColbckcom", 0, 0, 57, 2, 2, 1, true);
		Box("RayColfrntcom", 0, 0, 63, 2, 2, 1, true);
		// Off to the side at x 20. The truck's box reaches only 1 either side of x 0, so it never
		// meets this one while moving along z.
		Box("Edge", 20, 0, 40, 4, 4, 4, true).tag = "failed";
		// The passenger waits beside the first bay, facing it.
		GameObject passenger = new GameObject("Passenger");
		passenger.transform.position = new Vector3(6, 0, 20);
		// Yaw −90 turns the forward (0, 0, 1) into (−1, 0, 0), pointing toward x 0.
		passenger.transform.eulerAngles = new Vector3(0, -90, 0);
		PassengerMove walk = passenger.AddComponent<PassengerMove>();
		// Disabled, so the engine runs neither its Start nor its Update until it is enabled.
		walk.enabled = false;
		walk.speed = 2;
		walk.target = truck.transform;
		walk.walk = passenger.AddComponent<Animator>();
		walk.anim = new RuntimeAnimatorController();
		PassnerRay pickup = passenger.AddComponent<PassnerRay>();
		pickup.cam = parking.cam;
		pickup.rcccam = parking.rcccam;
		pickup.point = parking.Point;
		pickup.Passenger = passenger;
		pickup.Player = truck;
		parking.Passenger = passenger;
	}

	// The plane flies along z through three rings above the water.
	static void Plane() {
		GameObject plane = Box("Plane", 0, 10, 0, 2, 2, 2, false);
		plane.tag = "Player";
		plane.AddComponent<Rigidbody>();
		plane.AddComponent<PlayerPlaneSpeed>();
		DestinationDestroy flight = plane.AddComponent<DestinationDestroy>();
		flight.states = states;
		flight.RollingCam = Make("RollingCam", false);
		flight.PlaneCam1 = new GameObject("PlaneCam1");
		flight.PlaneCam2 = new GameObject("PlaneCam2");
		flight.cam = new GameObject("Camera");
		flight.JumpPoint = Make("JumpPoint", false);
		flight.CompletePoint = Make("CompletePoint", false);
		flight.j1 = new GameObject("j1");
		flight.j2 = Make("j2", false);
		flight.cfplanespd = new GameObject("PlaneSpeed");
		// RollingCam is inactive, so its CamScript starts only once that object is activated.
		CamScript orbit = flight.RollingCam.AddComponent<CamScript>();
		orbit.obj = plane.transform;
		orbit.digrees = 30;
		flight.RollingCam.transform.position = new Vector3(10, 12, 60);
		flight.PlaneCam1.AddComponent<Camchange>();
		for (int i = 1; i <= 3; i++)
			Box("PlaneCircle", 0, 10, 20 * i, 6, 6, 1, true);
		// The water's slab spans y −5.5 to −4.5. The plane's 2-high box reaches it only once its
		// centre is below y −3.5.
		Box("Water", 0, -5, 0, 1000, 1, 1000, false).tag = "Destroy";
	}

	// The fire truck's hose sprays along its forward.
	static void Hose() {
		// The engine casts one ray a frame from this object's position, the origin, along +z, and
		// sends OnParticleCollision with the object hit to its scripts, here Particalcollission.
		GameObject truck = new GameObject("Truck");
		truck.AddComponent<ParticleSystem>();
		truck.AddComponent<Particalcollission>();
	}

	static GameObject Fire(string name, string tag, float x) {
		// At z 10 on the hose's line, the box spans z 9 to 11, so the ray from the origin enters
		// it 9 units out.
		GameObject fire = Box(name, x, 0, 10, 2, 2, 2, false);
		fire.tag = tag;
		EllipsoidParticleEmitter flame = fire.AddComponent<EllipsoidParticleEmitter>();
		flame.minSize = 2;
		flame.maxSize = 4;
		return fire;
	}

	static void FireOne() {
		Hose();
		GameObject fire = Fire("Fire", "DestroyFire1", 0);
		FireL1 level = fire.AddComponent<FireL1>();
		level.Fire = fire;
		level.states = states;
		// The child keeps position (0, 0, 0), since Child sets none. Its own particle ray
		// therefore also starts at the origin and meets the fire box, so its object's scripts get
		// OnParticleCollision as well.
		GameObject effect = Child("FireEffect", fire, true);
		effect.AddComponent<ParticleSystem>();
		effect.AddComponent<UnityStandardAssets.Effects.ParticleSystemMultiplier>().multiplier = 2;
		Child("Smoke", effect, true).AddComponent<ParticleSystem>();
	}

	static void FireTwo() {
		Hose();
		FireL2 level = new GameObject("Fires").AddComponent<FireL2>();
		level.states = states;
		level.Fire1 = Fire("Fire1", "DestroyFire1", 0);
		// At x 20 the second fire lies off the hose ray, which runs along x 0, so only Fire1 is
		// hit while it stands.
		level.fire2 = Fire("Fire2", "DestroyFire2", 20);
		level.InnerCore1 = Child("InnerCore", level.Fire1, true);
		level.InnerCore2 = Child("InnerCore", level.fire2, true);
	}

	// The garage's colour buttons stand in a row before its UI camera, 2 pixels apart; the flight
	// goes along z from the garage to the point.
	static void Helicopter() {
		rend garage = new GameObject("Garage").AddComponent<rend>();
		garage.loading = states.loading;
		garage.BgGrage = new GameObject("BgGarage");
		garage.GarageHeli = new GameObject("GarageHeli");
		garage.reng = Child("Body", garage.GarageHeli, true).AddComponent<Renderer>();
		garage.reng2 = Child("Tail", garage.GarageHeli, true).AddComponent<Renderer>();
		garage.reng3 = Child("Rotor", garage.GarageHeli, true).AddComponent<Renderer>();
		garage.UiRoot = Make("UI Root", false);
		garage.UIGamePlay = Make("UIGamePlay", false);
		garage.Controls = Make("Controls", false);
		garage.uicam = new GameObject("UICamera").AddComponent<Camera>();
		// With no rotation, tapping screen point (x, y) starts the ray at (x, 100 + y, −10) and
		// runs it along +z. Tapping (2i, 0) enters button i 9.5 units out, so (4, 0) reaches Blue.
		garage.uicam.transform.position = new Vector3(0, 100, -10);
		string[] buttons = { "red", "yellow", "Blue", "Green", "Go" };
		for (int i = 0; i < buttons.Length; i++)
			Box(buttons[i], 2 * i, 100, 0, 1, 1, 1, false);
		GameObject sprite = new GameObject("FadeSprite");
		sprite.AddComponent<SpriteRenderer>();
		sprite.AddComponent<fagde>();
		new GameObject("Hint").AddComponent<pingpong>().temp = new GameObject("HintSprite").AddComponent<UISprite>();
		GameObject heli = Box("Heli", 0, 10, 0, 2, 2, 2, false);
		heli.tag = "Player";
		// Kept inactive: neither its scripts nor its box take part until something activates it.
		heli.SetActive(false);
		heli.AddComponent<Rigidbody>();
		garage.PlayerHeli = heli;
		HeliDestroy crash = heli.AddComponent<HeliDestroy>();
		crash.states = states;
		crash.obj = new GameObject("HeliModel");
		Child("2", crash.obj, false);
		Child("body", crash.obj, true);
		// A trigger 4 units wide at z 20, level with the start height of 10.
		crash.point = Box("Point", 0, 10, 20, 4, 4, 4, true);
		crash.point.tag = "point";
		crash.txt = Make("Text", false);
		// Its slab spans y −5.5 to −4.5. The helicopter's 2-high box touches it only once its
		// centre falls below y −3.5.
		Box("Ground", 0, -5, 0, 1000, 1, 1000, false).tag = "HeliDestroypoint";
	}
}
