// The example's scenes, built in code where the engine would load them: 0 and 1 the level-select menu, 2 to 15 a level.
// The road runs along +z from the bus; the zones lie off it, so that nothing enters them until the player is put there.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Only the index decides the scene: below 2 gives the menu, and every index from 2 up builds
	/// the same level layout.
	/// </summary>
	public static void Build(int level)
	{
		if (level < 2)
			Menu();
		else
			Level();
	}

	/// <summary>
	/// The position is set before parenting, and the parent setter keeps world position. So x, y
	/// and z are world coordinates even for a child: cam at (0, 0.2, 0) under the bus at the origin
	/// ends with that same local position.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null, bool active = true)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		if (parent)
			o.transform.parent = parent.transform;
		o.SetActive(active);
		return o;
	}

	// An object with a sphere collider.
	static GameObject Solid(string name, float x, float z, float radius, bool isTrigger = false, bool body = false)
	{
		GameObject o = Obj(name, x, 0, z);
		Collider c = o.AddComponent<Collider>();
		c.radius = radius;
		c.isTrigger = isTrigger;
		if (body)
			o.AddComponent<Rigidbody>();
		return o;
	}

	// Child 0 its body, child 1 its smoke, hidden.
	static GameObject Struck(GameObject o)
	{
		Obj("body", 0, 0, 0, o);
		Obj("smoke", 0, 0, 0, o, false);
		return o;
	}

	/// <summary>
	/// Every car is a struck, solid body of radius 1 tagged "traffic" that drives by its move
	/// component. Tests read its smoke as GetChild(1).
	/// </summary>
	static GameObject Car(string name, float x, float z)
	{
		GameObject car = Struck(Solid(name, x, z, 1, body: true));
		car.tag = "traffic";
		car.AddComponent<move>();
		return car;
	}

	/// <summary>
	/// Writes a non-public instance field by name. A name the type does not have gives no field,
	/// and the call throws.
	/// </summary>
	static void SetPrivate(object target, string field, object value) =>
		target.GetType().GetField(field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(target, value);

	static void Menu()
	{
		GameObject menu = Obj("menu");
		// Each button's transform goes into the player2 field with the button's own name,
		// level1_button to level15_button. The field names must match these 15 names.
		player2 p = menu.AddComponent<player2>();
		menu.AddComponent<VolumeSetter>();
		for (int i = 1; i <= 15; i++)
		{
			GameObject b = Obj("level" + i + "_button");
			b.AddComponent<Button>();
			typeof(player2).GetField(b.name).SetValue(p, b.transform);
		}
		GameObject scroll = Obj("scroll");
		// The scroll starts in the middle, at 0.5, which the scroll tests measure from.
		scroll.AddComponent<ScrollRect>().horizontalNormalizedPosition = 0.5f;
		scrollRect s = scroll.AddComponent<scrollRect>();
		foreach (string name in new[] { "scroll_down", "scroll_up" })
		{
			// Both scroll buttons share one scrollRect script, and only scroll_down has
			// isDownButton set.
			buttonScroll b = Obj(name).AddComponent<buttonScroll>();
			b.ad = b.gameObject.AddComponent<AudioSource>();
			SetPrivate(b, "scrollrectscript", s);
			SetPrivate(b, "isDownButton", name == "scroll_down");
		}
	}

	static void Level()
	{
		// The bus and its parts.
		GameObject bus = Solid("bus", 0, 0, 1, body: true);
		bus.tag = "Player";
		Rigidbody body = bus.GetComponent<Rigidbody>();
		RCCCarControllerV2 rcc = bus.AddComponent<RCCCarControllerV2>();
		rcc.engineSoundOn = bus.AddComponent<AudioSource>();
		bus.AddComponent<CarAuto>().rcui = bus.AddComponent<RCCUIController>();
		EngineScript engine = bus.AddComponent<EngineScript>();
		Animator animator = bus.AddComponent<Animator>();
		GameObject cam = Obj("cam", 0, 0.2f, 0, bus);
		// Built at the world origin and then parented to the bus, which also sits at the origin,
		// so its local position is zero. The auto-aim test expects that zero after the missile
		// returns.
		GameObject missile = Solid("Missile", 0, 0, 0.5f, body: true);
		missile.transform.parent = bus.transform;
		missile.tag = "bullet";
		missile.AddComponent<bullet>();
		Obj("raycasting", 0, 0, 0, bus).AddComponent<raycasting>();

		// The HUD.
		GameObject pause = Obj("pause"), btn_fire = Obj("btn_fire"), btn_fireno = Obj("btn_fireno"), steer = Obj("steer");
		// The level starts in road mode: the air-on button is hidden and the air-off button is
		// shown.
		GameObject btn_air_on = Obj("btn_air_on", active: false), btn_air_off = Obj("btn_air_off");
		GameObject panelfail = Obj("panelfail", active: false);
		GameObject ground_cam = Obj("ground_cam"), flyCamera = Obj("flyCamera", active: false);
		AudioSource flySound = Obj("flySound").AddComponent<AudioSource>();
		flySound.enabled = false;
		GameObject canvas = Obj("Canvas");
		Canvas_main cm = canvas.AddComponent<Canvas_main>();
		cm.carController = rcc;
		cm.flyController = engine;
		cm.car_left = Obj("car_left");
		cm.car_right = Obj("car_right");
		cm.car_Brake = Obj("car_Brake");
		cm.car_HandBrake = Obj("car_HandBrake");
		cm.car_Race = Obj("car_Race");
		cm.bus_left = Obj("bus_left");
		cm.bus_right = Obj("bus_right");
		cm.bus_up = Obj("bus_up");
		cm.bus_down = Obj("bus_down");
		// The bus's own Rigidbody is the body that the canvas turns into a flyer.
		cm.flying_bus = body;
		cm.flyCamera = flyCamera;
		cm.ground_cam = ground_cam;
		cm.flyAudioSource = flySound;
		cm.pause_menu = Obj("pause_menu", active: false);
		cm.btn_air_on = btn_air_on;
		cm.btn_air_off = btn_air_off;
		cm.anim = animator;
		cm.mainAudioSource = Obj("mainSound").AddComponent<AudioSource>();
		cm.intro_txt = Obj("intro_txt");
		cm.steer = steer;
		cm.btn_pause = pause;

		// The targets.
		GameObject hit_txt = Obj("hit_txt", active: false);
		// The targets sit 30 to each side of the road at z 60, far from every traffic car.
		GameObject target = Struck(Solid("Target", 30, 60, 1));
		collide col = target.AddComponent<collide>();
		col.txt = hit_txt;
		col.ad = target.AddComponent<AudioSource>();
		// Disabled until a hit; the target test expects it enabled afterwards.
		col.ad.enabled = false;
		GameObject target2 = Struck(Solid("Target2", -30, 60, 1));
		collide2 col2 = target2.AddComponent<collide2>();
		col2.ad = target2.AddComponent<AudioSource>();
		col2.ad.enabled = false;
		Car("target_car", 20, 30);
		// The second missile is not parented and sits behind the start, at z -20.
		GameObject missile2 = Solid("Missile2", 20, -20, 0.5f, body: true);
		missile2.tag = "bullet";
		missile2.AddComponent<targetBullet>();

		// checking's txt is the hit count that the tests read. Its col is the same collide as
		// Target's.
		checking check = canvas.AddComponent<checking>();
		check.txt = Obj("txt").AddComponent<Text>();
		check.win_panel = Obj("win_panel", active: false);
		check.col = col;
		check.texture = Obj("weapon").AddComponent<WeaponLauncher>();
		check.pause = pause;
		check.btn_fire = btn_fire;
		check.btn_fireno = btn_fireno;
		check.steer = steer;

		timer time = canvas.AddComponent<timer>();
		time.time = Obj("time").AddComponent<Text>();
		time.jeep = bus;
		time.panelfail = panelfail;
		time.pause = pause;
		time.btn_fire = btn_fire;
		time.btn_fireno = btn_fireno;
		time.steer = steer;

		// The auto-aim and the traffic ahead of it.
		AutoPilot ap = bus.AddComponent<AutoPilot>();
		ap.Missile = missile;
		ap.Target = target;
		ap.car = bus;
		ap.aim = Obj("aim", 0, 0, 5, bus);
		ap.plane = Obj("plane", -2, 0, 1, bus);
		ap.plane_right = Obj("plane_right", 2, 0, 1, bus);
		ap.plane_left = Obj("plane_left", -4, 0, 1, bus);
		ap.cam = cam.AddComponent<TrafficRaycaster>();
		string[] traffic = { "TrafficCar2", "TrafficCar3", "TrafficCar4", "TrafficCar5", "TrafficCar6", "TrafficCar7", "TrafficCar8",
			"TrafficCar9", "TrafficCar10", "TrafficCar11", "bike1", "bike2", "bike3", "bike4" };
		// There are 14 cars on the road at x 0 and z = 20 + 12i: TrafficCar2 is at z 20,
		// TrafficCar9 at 104, TrafficCar11 at 128 and bike4 at 176. Each AutoPilot field must
		// carry the same name as its car.
		for (int i = 0; i < traffic.Length; i++)
			typeof(AutoPilot).GetField(traffic[i]).SetValue(ap, Car(traffic[i], 0, 20 + 12 * i));

		// The zones.
		water w = Solid("water", -100, 0, 5, isTrigger: true).AddComponent<water>();
		w.CarCamera = ground_cam.AddComponent<RCCCarCamera>();
		w.ChaseCamera = flyCamera.AddComponent<smoothchase>();
		w.panel = panelfail;
		w.pause = pause;
		w.btn_fire = btn_fire;
		w.btn_fireno = btn_fireno;
		w.steer = steer;

		// The air zone mirrors the water at x +100.
		trig_air_t air = Solid("air", 100, 0, 5, isTrigger: true).AddComponent<trig_air_t>();
		air.CanvasManager = cm;
		air.air_help_tut = Obj("air_help_tut", active: false);
		air.btn_on = btn_air_on;
		air.btn_off = btn_air_off;
		air.flying_controls_tutorial = Obj("flying_controls_tutorial", active: false);

		// The final is a solid collider, not a trigger, so the bus gets a collision rather than a
		// trigger message. At (100, 0, 100) it lies 100 from the air zone.
		Solid("final", 100, 100, 5).tag = "final";
		// The turner is at z 400, past the last car at 176. A car of radius 1 overlaps it within
		// 4.
		Solid("turner", 0, 400, 3, isTrigger: true).AddComponent<TriggerTurner>();

		bus b = bus.AddComponent<bus>();
		b.bus_fly = body;
		b.inro_cam = Obj("inro_cam", active: false);
		b.canv = Obj("canv", active: false);
		b.ad_fly = flySound;
		// The blast starts hidden and carries the Light whose fading the blast test measures.
		b.blast = Obj("blast", active: false);
		b.blast.AddComponent<Light>();
		b.blast.AddComponent<FX_Setting>();
		b.pause = pause;
		b.btn_fire = btn_fire;
		b.btn_fireno = btn_fireno;
		b.steer = steer;

		// The destination has no collider. aimObject lies 20 further along +z.
		Destination dest = Obj("destination", 300, 0, 0).AddComponent<Destination>();
		dest.truck = bus;
		dest.aimObject = Obj("aimObject", 300, 0, 20);
		dest.camera_Orignal = ground_cam;
		dest.camera_Orignal2 = flyCamera;
		dest.camera_destination = Obj("camera_destination", active: false);
		dest.rcc_obj = rcc;
		dest.rec = engine;
		dest.army2 = Obj("army2", active: false);
		dest.audioSource = dest.gameObject.AddComponent<AudioSource>();

		// Scenery and flags.
		Solid("SportyGirl", -200, -10, 0.5f, body: true);
		anim a = Solid("girl_zone", -200, 0, 3, isTrigger: true).AddComponent<anim>();
		a.target = Obj("girl_target", -210, 0, 0).transform;
		// The collider starts disabled, so it cannot be touched until setCol turns it on.
		Collider hidden = Solid("setCol_collider", -300, 0, 1).GetComponent<Collider>();
		hidden.enabled = false;
		Obj("setCol").AddComponent<setCol>().col = hidden;
		Obj("dontrace").AddComponent<dontrace>().can = Obj("can");
		Obj("shoot").AddComponent<shoot>();
		Obj("checker").AddComponent<checker>();
		// The canvas also carries a VolumeSetter, as the menu does.
		canvas.AddComponent<VolumeSetter>();
	}
}
