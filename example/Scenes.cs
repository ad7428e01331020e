using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

// Builds in code what the intro and main scenes hold, as far as the started scripts read it, and
// steps frames on the engine stand-in.
public static class Scenes {
	public class Main {
		public GameControllerScript game;
		public GameObject taxi, collider, taxinside, boarding, frontWheel, rearWheel, passenger, destination;
	}

	public static void Run (float seconds, float frame = 0.1f) {
		for (var t = 0f; t < seconds - 0.001f; t += frame) EngineHost.Step (frame);
	}

	public static bool Until (System.Func<bool> done, float seconds = 120) {
		for (var t = 0f; !done () && t < seconds; t += 0.1f) EngineHost.Step (0.1f);
		return done ();
	}

	public static string OpenPanels (GameControllerScript g) {
		var panels = new[] { g.MainMenu, g.store, g.TaxiSelection, g.LevelSelection, g.Loading, g.RccCanvas, g.LevelComplete, g.LevelFailedUI };
		return string.Join ("+", System.Array.ConvertAll (System.Array.FindAll (panels, p => p.activeSelf), p => p.name));
	}

	public static T Add<T> (string name, Transform parent = null) where T : Component, new() {
		var go = new GameObject (name);
		go.transform.parent = parent;
		return go.AddComponent<T> ();
	}

	public static AudioClip Clip (string name) { return new AudioClip { name = name, length = 1 }; }

	// Gives every empty GameObject and AudioClip field, and array of them, objects named after it.
	public static void Fill (object script, int count = 5) {
		foreach (var f in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			if (f.GetValue (script) != null) continue;
			if (f.FieldType == typeof (GameObject)) f.SetValue (script, new GameObject (f.Name));
			if (f.FieldType == typeof (AudioClip)) f.SetValue (script, Clip (f.Name));
			if (f.FieldType == typeof (GameObject[]) || f.FieldType == typeof (AudioClip[])) {
				var items = System.Array.CreateInstance (f.FieldType.GetElementType (), count);
				for (var i = 0; i < count; i++) items.SetValue (f.FieldType == typeof (GameObject[]) ? new GameObject (f.Name + i) : Clip (f.Name + i), i);
				f.SetValue (script, items);
			}
		}
	}

	public static GameObject BuildIntro () {
		return Add<AutoLoadMenuScene> ("Intro").gameObject;
	}

	public static Main BuildMain () {
		var m = new Main ();
		Add<AudioSource> ("gameplay");
		Add<AndroidAdMobBannerInterstitial> ("ADS");
		Add<MTSReadXML> ("MTSReadXML");

		var car = Add<Rigidbody> ("E36");
		m.taxi = car.gameObject;
		m.taxi.tag = "Player";
		m.taxi.AddComponent<BoxCollider> ();
		m.taxi.AddComponent<RCC_CarControllerV3> ();
		m.taxi.AddComponent<groundcheck> ();
		var destruction = m.taxi.AddComponent<DestructionCar> ();
		destruction.stuntmeter = Add<Image> ("stuntmeter");
		destruction.damagemeter = Add<Image> ("damagemeter");
		Fill (destruction);
		var scream = m.taxi.AddComponent<ScreamMeterScript> ();
		scream.enabled = false;
		scream.scaremeter = Add<Image> ("scaremeter");
		scream.audiosource = Add<AudioSource> ("passengervoice");
		scream.laughaudiosource = Add<AudioSource> ("laughs");
		Fill (scream, 7);
		m.collider = Add<BoxCollider> ("Collider(Clone)", car.transform).gameObject;
		m.frontWheel = Add<BoxCollider> ("FrontWheel", car.transform).gameObject;
		m.rearWheel = Add<BoxCollider> ("RearWheel", car.transform).gameObject;
		var doors = Add<CarDoorScript> ("Taxinside", car.transform);
		doors.gameObject.AddComponent<Animator> ();
		doors.Taxi = m.taxinside = doors.gameObject;

		var camera = Add<NewCameraMovement> ("MainMenuCamera");
		camera.speed = 1;
		Fill (camera);

		var game = m.game = Add<GameControllerScript> ("GameController");
		game.Taxi = m.taxi;
		game.Taxinside = m.taxinside;
		game.MainMenuCamera = camera.gameObject;
		game.BGM = Add<AudioSource> ("BGM").gameObject;
		game.audiosource = Add<AudioSource> ("taxivoice");
		var timer = Add<RoundTimer> ("roundtimer");
		timer.TextTime = Add<Text> ("TextTime");
		game.roundtimer = timer.gameObject;
		game.carsprice = new[] { 0, 1000, 2000, 3000, 4000 };
		Fill (game);

		m.destination = Add<DestinationScript> ("Destination").gameObject;
		m.destination.transform.position = new Vector3 (0, 0, 100);
		m.destination.GetComponent<DestinationScript> ().car = m.taxi;

		var boarding = Add<BoardingPointScript> ("BoardingPoint");
		m.boarding = boarding.gameObject;
		m.boarding.transform.position = new Vector3 (0, 0, 30);
		boarding.InputControls = game.RccCanvas;
		boarding.car = m.taxi;
		boarding.Destination = m.destination;
		boarding.fwms = Add<FrontWheelMatchScript> ("FrontTrigger", boarding.transform);
		boarding.rwms = Add<RareWheelMatchScript> ("RearTrigger", boarding.transform);
		boarding.fwms.requiredname = "FrontWheel";
		boarding.rwms.requiredname = "RearWheel";
		boarding.fwms.rs = boarding.rwms;
		boarding.rwms.fs = boarding.fwms;
		boarding.fwms.Boardingpoint = m.boarding;
		boarding.fwms.car = m.taxi;

		var fallow = Add<FallowScript> ("Passenger");
		m.passenger = boarding.Passenger = fallow.gameObject;
		m.passenger.transform.position = new Vector3 (6, 0, 30);
		m.passenger.AddComponent<AudioSource> ();
		var agent = m.passenger.AddComponent<NavMeshAgent> ();
		agent.stoppingDistance = 0.5f;
		agent.enabled = fallow.enabled = false;
		fallow.Car = m.taxi;
		fallow.Target = m.taxi;
		fallow.DestinationTarget = m.destination;
		return m;
	}

	// The player's moves in a level: wheels into the bay, the passenger's door, the drop-off.
	public static void DriveInto (Main m, Vector3 velocity, params GameObject[] wheels) {
		var bay = m.boarding.GetComponent<BoardingPointScript> ();
		m.taxi.transform.position = bay.transform.position;
		m.taxi.GetComponent<Rigidbody> ().velocity = velocity;
		foreach (var wheel in wheels) {
			bay.rwms.gameObject.SendMessage ("OnTriggerStay", wheel.GetComponent<Collider> ());
			bay.fwms.gameObject.SendMessage ("OnTriggerStay", wheel.GetComponent<Collider> ());
		}
	}

	public static void CloseDoor (Main m) {
		m.taxinside.SendMessage ("Taxileftdoorclose", null);
	}

	public static void DropOff (Main m) {
		m.taxi.transform.position = m.destination.transform.position;
		m.taxi.GetComponent<Rigidbody> ().velocity = Vector3.zero;
		m.destination.SendMessage ("OnTriggerStay", m.collider.GetComponent<Collider> ());
	}
}
