/*
 * Drives a taxi level end to end through the SceneTest helpers. Most tests start from Main, Level
 * or Boarded, then call game methods or send messages, advance time in short runs that straddle a
 * delay, and check open panels, car and passenger state and saved data. Level starts the chosen
 * level and waits until the car can move. Boarded goes further, driving both wheels into the bay
 * until the passenger is parented to the taxi. Damage and stunt values are static fields on the
 * car controller, so a test sets them before stepping, and the base constructor zeroes them
 * between tests.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class LevelTests : SceneTest {
	[Fact]
	public void StartingALevelShowsLoadingThenResetsCarDoorsMetersAndTimer () {
		var m = Main ();
		var g = m.game;
		// Damage, a fallen door, a hidden door and a moved AI car are set up first, so the asserts
		// below can show that starting the level resets each of them.
		RCC_CarControllerV3.damagevalue = 0.5f;
		m.taxi.GetComponent<DestructionCar> ().frontleftfall = true;
		g.frontleftdoors[0].SetActive (false);
		g.AIcars[0].transform.position = new Vector3 (3, 7, 4);
		g.LevelSelectionUI ();
		g.StartGame ();
		// The 4.9 and 0.3 second runs straddle a five-second load. Just before it, Loading shows
		// and the taxi is hidden; just after it, the driving canvas shows and the scene is
		// restored.
		Scenes.Run (4.9f);
		Assert.Equal ("Loading", Scenes.OpenPanels (g));
		Assert.False (m.taxi.activeSelf);
		Scenes.Run (0.3f);
		Assert.Equal ("RccCanvas", Scenes.OpenPanels (g));
		Assert.True (m.taxi.activeSelf && g.AIcars[0].activeSelf && g.frontleftdoors[0].activeSelf);
		// The AI car moved to y 7 is expected back at height 1.
		Assert.Equal (1, g.AIcars[0].transform.position.y);
		Assert.False (m.taxi.GetComponent<DestructionCar> ().frontleftfall);
		Assert.Equal (0, m.taxi.GetComponent<DestructionCar> ().damagemeter.fillAmount);
		Assert.True (m.taxi.GetComponent<RCC_CarControllerV3> ().repairNow);
		Assert.Equal ("BackLeftDoorClose", m.taxinside.GetComponent<Animator> ().currentState);
		// The timer starts at 1:60, and the next test follows it down.
		Assert.Equal ("1:60", g.roundtimer.GetComponent<RoundTimer> ().TextTime.text);
		// The taxi is still held kinematic right after loading; one more second of play frees it.
		Assert.True (m.taxi.GetComponent<Rigidbody> ().isKinematic);
		Scenes.Run (1);
		Assert.False (m.taxi.GetComponent<Rigidbody> ().isKinematic);
	}

	[Fact]
	public void RoundTimerRollsTheMinuteTurnsRedAndFailsAtZero () {
		var g = Level ().game;
		var time = g.roundtimer.GetComponent<RoundTimer> ().TextTime;
		// The label reads 1:1 in the last second of the first minute. It must then roll to 0:60
		// rather than 1:0, turning from white to red for the final minute.
		Assert.True (Scenes.Until (() => time.text == "1:1"));
		Assert.Equal (Color.white, time.color);
		Assert.True (Scenes.Until (() => time.text == "0:60", 2));
		Assert.Equal (Color.red, time.color);
		Assert.False (g.LevelFailedUI.activeSelf);
		// The failure panel appears only once the label reaches 0:0, and the banner ad is shown
		// with it.
		Assert.True (Scenes.Until (() => g.LevelFailedUI.activeSelf));
		Assert.Equal ("0:0", time.text);
		Assert.True (GameObject.Find ("ADS").GetComponent<AndroidAdMobBannerInterstitial> ().bannerShown);
	}

	[Fact]
	public void BothWheelsStoppedInTheBayBoardThePassenger () {
		var m = Level ();
		// The vector passed to DriveInto is the car's velocity, as the moving-car case below
		// shows. Here both wheels stop in the bay, so the car is held, the scream meter starts,
		// and the boarding marker and driving controls hide.
		Scenes.DriveInto (m, Vector3.zero, m.rearWheel, m.frontWheel);
		Assert.True (m.taxi.GetComponent<Rigidbody> ().isKinematic);
		Assert.True (m.taxi.GetComponent<ScreamMeterScript> ().enabled);
		Assert.False (m.boarding.activeSelf || m.game.RccCanvas.activeSelf);
		// The destination appears five seconds after the stop. The passenger then ends up parented
		// to the taxi with its follow script and nav agent off.
		Scenes.Run (4.9f);
		Assert.False (m.destination.activeSelf || m.passenger.GetComponent<NavMeshAgent> ().enabled);
		Scenes.Run (0.3f);
		Assert.True (m.destination.activeSelf);
		Assert.True (Scenes.Until (() => m.passenger.transform.parent == m.taxi.transform, 5));
		Assert.False (m.passenger.GetComponent<FallowScript> ().enabled || m.passenger.GetComponent<NavMeshAgent> ().enabled);
	}

	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void NoBoardingWithOneWheelInTheBayOrAMovingCar (bool bothWheelsMoving) {
		var m = Level ();
		// Either case must keep the boarding marker up: both wheels in with the car moving at 2 on
		// z, or only the front wheel in while stopped. Six seconds is past the five-second
		// boarding delay.
		if (bothWheelsMoving) Scenes.DriveInto (m, new Vector3 (0, 0, 2), m.rearWheel, m.frontWheel);
		else Scenes.DriveInto (m, Vector3.zero, m.frontWheel);
		Scenes.Run (6);
		Assert.True (m.boarding.activeSelf);
		Assert.False (m.destination.activeSelf);
	}

	[Fact]
	public void ClosingTheDoorFreesTheCarShowsControlsAndGreetsOnce () {
		var m = Boarded ();
		var voice = m.game.audiosource;
		var doors = m.taxinside.GetComponent<Animator> ();
		// Opening the left door keeps the car held. Closing it frees the car, shows the controls
		// and plays one of the male entry clips.
		m.taxinside.SendMessage ("Taxileftdooropenonly", null);
		Assert.Equal ("Taxidooropen", doors.currentState);
		Assert.True (m.taxi.GetComponent<Rigidbody> ().isKinematic);
		Scenes.CloseDoor (m);
		Assert.Equal ("Taxidoorclose", doors.currentState);
		Assert.False (m.taxi.GetComponent<Rigidbody> ().isKinematic);
		Assert.True (m.game.RccCanvas.activeSelf && voice.isPlaying);
		Assert.Contains (voice.clip, m.game.maleenterclips);
		Scenes.Run (1.1f);
		// After 1.1 seconds, TaxiStop holds the car and hides the controls again. Closing the back
		// door then frees the car without playing the greeting a second time.
		m.game.TaxiStop ();
		Assert.True (m.taxi.GetComponent<Rigidbody> ().isKinematic);
		Assert.False (m.game.RccCanvas.activeSelf);
		m.taxinside.SendMessage ("BackLeftDoorclose", null);
		Assert.Equal ("BackLeftDoorClose", doors.currentState);
		Assert.False (m.taxi.GetComponent<Rigidbody> ().isKinematic || voice.isPlaying);
	}

	[Fact]
	public void PassengerScreamsForADamageBandAfterAJumpAndLaughs () {
		var m = Boarded ();
		var s = m.taxi.GetComponent<ScreamMeterScript> ();
		// Damage 0.5 picks the third male sound and sets the scare meter to the same 0.5. The
		// laugh starts about a second later.
		RCC_CarControllerV3.damagevalue = 0.5f;
		Step ();
		Assert.Same (s.malesounds[2], s.audiosource.clip);
		Assert.Equal (0.5f, s.scaremeter.fillAmount);
		Assert.False (s.laughaudiosource.isPlaying);
		Scenes.Run (1.1f);
		Assert.True (s.laughaudiosource.isPlaying);
		// Lifting the taxi to y 8 switches the clip to the scream and plays it.
		m.taxi.transform.position = new Vector3 (0, 8, 0);
		Step ();
		Assert.Same (s.malescream, s.audiosource.clip);
		Assert.True (s.audiosource.isPlaying);
	}

	[Fact]
	public void EachDamageBandDropsItsDoorAndAFallenCarIsPutBack () {
		var m = Level ();
		var g = m.game;
		// Each damage value drops one door set in order: 0.35 frontleftdoors, 0.5 frontrightdoors,
		// 0.7 rarerightdoors, 0.95 rareleftdoors. Damage only rises in the loop, so earlier doors
		// stay down.
		var bands = new[] { 0.35f, 0.5f, 0.7f, 0.95f };
		var doors = new[] { g.frontleftdoors, g.frontrightdoors, g.rarerightdoors, g.rareleftdoors };
		for (var i = 0; i < bands.Length; i++) {
			RCC_CarControllerV3.damagevalue = bands[i];
			Step ();
			Assert.False (doors[i][0].activeSelf);
			// A dropped door leaves a clone, found by its Clone suffix, that has a rigidbody, a
			// box collider and local scale 25 on x.
			var fallen = GameObject.Find (doors[i][0].name + "(Clone)");
			Assert.NotNull (fallen.GetComponent<Rigidbody> ());
			Assert.NotNull (fallen.GetComponent<BoxCollider> ());
			Assert.Equal (25, fallen.transform.localScale.x);
		}
		// The door-break clip plays through the gameplay audio source, and the meter shows the
		// last damage value. 0.95 is still short of failure.
		Assert.Same (m.taxi.GetComponent<DestructionCar> ().doorbreak, GameObject.Find ("gameplay").GetComponent<AudioSource> ().clip);
		Assert.Equal (0.95f, m.taxi.GetComponent<DestructionCar> ().damagemeter.fillAmount);
		Assert.False (g.LevelFailedUI.activeSelf);
		// A car at y -11 is put back at a set position. The positions are compared as strings, so
		// float noise below the printed precision cannot fail the test.
		m.taxi.transform.position = new Vector3 (0, -11, 0);
		Step ();
		Assert.Equal (new Vector3 (-276, 2, -103).ToString (), m.taxi.transform.position.ToString ());
	}

	[Theory]
	[InlineData (false, 1.5f, 0f, "LevelFailedUI")]
	[InlineData (false, 0f, 1.5f, "LevelComplete")]
	[InlineData (false, 1.5f, 1.5f, "LevelFailedUI")]
	[InlineData (true, 1.5f, 0f, "RccCanvas")]
	public void FullDamageFailsAndAFullStuntMeterFinishesWhicheverComesFirst (bool stuntsDone, float damage, float stunt, string panel) {
		// Damage over 1 fails the level, and a stunt value over 1 completes it. With both over 1
		// the level fails, so damage wins. With stuntdone already set, damage 1.5 leaves the
		// driving canvas open. In every case a value that crossed 1 is rewritten to 2, and the
		// stunt meter fills to 1.
		var m = Level ();
		var car = m.taxi.GetComponent<DestructionCar> ();
		car.stuntdone = stuntsDone;
		RCC_CarControllerV3.damagevalue = damage;
		RCC_CarControllerV3.stuntvalue = stunt;
		Step ();
		Assert.Equal (panel, Scenes.OpenPanels (m.game));
		Assert.Equal (damage > 1 ? 2 : 0, RCC_CarControllerV3.damagevalue);
		Assert.Equal (stunt > 1 ? 2 : 0, RCC_CarControllerV3.stuntvalue);
		Assert.Equal (stunt > 1 ? 1 : 0, car.stuntmeter.fillAmount);
	}

	[Fact]
	public void StoppingAtTheDropOffPaysTwiceAndUnlocksTheNextLevel () {
		var m = Boarded ();
		Scenes.CloseDoor (m);
		// A car moving at 3 on z inside the drop-off trigger does not end the ride. DropOff then
		// stops it, which hides the destination and scream meter and holds the car.
		m.taxi.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 3);
		m.destination.SendMessage ("OnTriggerStay", m.collider.GetComponent<Collider> ());
		Assert.True (m.destination.activeSelf);
		Scenes.DropOff (m);
		Assert.False (m.destination.activeSelf || m.taxi.GetComponent<ScreamMeterScript> ().enabled);
		Assert.True (m.taxi.GetComponent<Rigidbody> ().isKinematic);
		// The fare is paid in two halves. 500 arrives after 5.2 seconds with no completion panel
		// yet. 1000 arrives with LevelComplete three seconds later, which also saves HighestLevel
		// 1 and shows the banner.
		Scenes.Run (5.2f);
		Assert.Equal (500, PlayerPrefs.GetInt ("TotalCoins"));
		Assert.False (m.game.LevelComplete.activeSelf);
		Scenes.Run (3);
		Assert.Equal ("LevelComplete", Scenes.OpenPanels (m.game));
		Assert.Equal (1000, PlayerPrefs.GetInt ("TotalCoins"));
		Assert.Equal (1, PlayerPrefs.GetInt ("HighestLevel"));
		Assert.True (GameObject.Find ("ADS").GetComponent<AndroidAdMobBannerInterstitial> ().bannerShown);
	}

	[Fact]
	public void TheFailZoneStopsTheCarAndFailsAfter5Seconds () {
		var m = Level ();
		// Two box colliders are added because the trigger disables the second one. A car at speed
		// 8 inside the zone is stopped dead and loses its controls, and failure follows five
		// seconds later.
		var zone = Scenes.Add<LevelFailed> ("FailZone");
		zone.gameObject.AddComponent<BoxCollider> ();
		zone.gameObject.AddComponent<BoxCollider> ();
		Step ();
		m.taxi.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 8);
		zone.gameObject.SendMessage ("OnTriggerStay", m.collider.GetComponent<Collider> ());
		Assert.False (zone.GetComponents<BoxCollider> ()[1].enabled || m.game.RccCanvas.activeSelf);
		Assert.Equal (0, m.taxi.GetComponent<Rigidbody> ().velocity.z);
		Scenes.Run (4.9f);
		Assert.False (m.game.LevelFailedUI.activeSelf);
		Scenes.Run (0.3f);
		Assert.Equal ("LevelFailedUI", Scenes.OpenPanels (m.game));
	}

	[Fact]
	public void AHitAfterBoardingWithGomadKillsThePassengerWhoseVoiceFadesWithDistance () {
		var m = Boarded ();
		var f = m.passenger.GetComponent<FallowScript> ();
		var voice = m.passenger.GetComponent<AudioSource> ();
		f.enabled = true;
		// The passenger's voice drops in steps with distance from the taxi: 1 at 1, 0.8 at 3, 0.5
		// at 7, 0.1 at 15, and silent at 25.
		var bands = new[] { (1f, 1f), (3f, 0.8f), (7f, 0.5f), (15f, 0.1f), (25f, 0f) };
		foreach (var (distance, volume) in bands) {
			m.passenger.transform.position = m.taxi.transform.position + new Vector3 (distance, 0, 0);
			Step ();
			Assert.Equal (volume, voice.volume);
		}
		// A hit alone leaves the passenger alive. With gomad set, the same hit kills it, and after
		// a step its follow script, voice and nav agent are off.
		f.OnTriggerEnter (m.collider.GetComponent<Collider> ());
		Assert.False (f.Dead);
		f.gomad = true;
		f.OnTriggerEnter (m.collider.GetComponent<Collider> ());
		Step ();
		Assert.True (f.Dead);
		Assert.False (f.enabled || voice.enabled || m.passenger.GetComponent<NavMeshAgent> ().enabled);
	}

	[Fact]
	public void AirTimeShowsWhileAirborneAndGoesOnLandingAndGameplayTextsGoAfterASecond () {
		var m = Level ();
		var ground = new GameObject ("road").AddComponent<BoxCollider> ();
		var label = Scenes.Add<scoretext> ("airtime").gameObject.AddComponent<UILabel> ();
		// Leaving the road trigger starts air time. After 2.5 seconds the label reads AIR TIME2,
		// showing whole seconds only.
		m.taxi.SendMessage ("OnTriggerExit", ground);
		Scenes.Run (2.5f);
		Assert.Equal ("AIR TIME2", label.text);
		// Touching the road again destroys the label and leaves currentairtime at 1.
		m.taxi.SendMessage ("OnTriggerStay", ground);
		Step ();
		Assert.Null (GameObject.Find ("airtime"));
		Assert.Equal (1, groundcheck.gc.currentairtime);
		// displaytext clones a gameplay text that removes itself after about a second: the clone
		// is present at 0.9 seconds and gone by 1.2.
		m.game.Gameplaytexts = new[] { new GameObject ("Awesome") };
		m.game.Gameplaytexts[0].AddComponent<DestroyText> ();
		m.game.displaytext ();
		Scenes.Run (0.9f);
		Assert.NotNull (GameObject.Find ("Awesome(Clone)"));
		Scenes.Run (0.3f);
		Assert.Null (GameObject.Find ("Awesome(Clone)"));
	}
}
