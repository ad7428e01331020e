/*
 * Exercises the menu side of the game: intro, camera flight, title, panels and music, sound
 * settings, saved labels, taxi choice and purchase, the rate popup, level order, ads and the
 * Facebook sample menus. Most tests build the main menu through Main, call its button methods
 * directly and read back PlayerPrefs. Others add one component with Scenes.Add, fill its
 * references and step time. Console output is captured into Log, so calls that only print, such as
 * OpenURL and ad displays, are checked as text.
 */
using Facebook.Unity;
using Facebook.Unity.Example;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {
	[Fact]
	public void IntroClearsPopupsCountsRunsAndAsksForTheMenuAfter12Seconds () {
		// RatePopup is set first so the intro can be seen clearing it. The menu must not load
		// before 12 seconds, and a second intro build raises the run count to 2.
		PlayerPrefs.SetInt ("RatePopup", 1);
		Scenes.BuildIntro ();
		Scenes.Run (11.9f);
		Assert.Equal (0, PlayerPrefs.GetInt ("RatePopup"));
		Assert.Equal (1, PlayerPrefs.GetInt ("SceneLoadCount"));
		Assert.Null (Application.loadedLevelName);
		Scenes.Run (0.3f);
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Scenes.BuildIntro ();
		Step ();
		Assert.Equal (2, PlayerPrefs.GetInt ("SceneLoadCount"));
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void MenuCameraGlidesInShowsTheMenuAndMovesOnUnlessClicked (bool clicked) {
		var m = Scenes.BuildMain ();
		var cam = m.game.MainMenuCamera.GetComponent<NewCameraMovement> ();
		// The three points are placed apart so the path can be measured. After one step the camera
		// has left point 1 but is still near it, and the menu and drift cars appear after about
		// two seconds.
		cam.point1.transform.position = new Vector3 (0, 0, -10);
		cam.point3.transform.position = new Vector3 (0, 10, 0);
		cam.point4.transform.position = new Vector3 (10, 0, 0);
		Step ();
		Assert.InRange (cam.transform.position.z, -9.99f, -8.5f);
		Assert.False (cam.Menu.activeSelf || cam.driftcar1.activeSelf);
		Scenes.Run (2.1f);
		Assert.True (cam.Menu.activeSelf && cam.driftcar1.activeSelf && cam.driftcar2.activeSelf);
		if (clicked) cam.playclick ();
		Scenes.Run (2);
		// Distances taken one second apart show the heading: after playclick the camera closes on
		// point 3, otherwise it keeps heading for point 4.
		var toPoint3 = Vector3.Distance (cam.transform.position, cam.point3.transform.position);
		var toPoint4 = Vector3.Distance (cam.transform.position, cam.point4.transform.position);
		Scenes.Run (1);
		Assert.Equal (clicked, Vector3.Distance (cam.transform.position, cam.point3.transform.position) < toPoint3);
		Assert.Equal (!clicked, Vector3.Distance (cam.transform.position, cam.point4.transform.position) < toPoint4);
	}

	[Fact]
	public void TitleAnimationStopsThenHornAndMenuAfter5Seconds () {
		var title = Scenes.Add<MainMenuAnimation> ("Title");
		title.gameObject.AddComponent<Animator> ();
		title.audiosource = Scenes.Add<AudioSource> ("horn");
		Scenes.Fill (title);
		title.menu.SetActive (false);
		// continuemenu stops the title animator at once. The horn and the menu come five seconds
		// later, as the 4.9 and 0.3 second runs bracket.
		title.continuemenu ();
		Assert.False (title.GetComponent<Animator> ().enabled);
		Scenes.Run (4.9f);
		Assert.False (title.menu.activeSelf || title.audiosource.isPlaying);
		Scenes.Run (0.3f);
		Assert.True (title.menu.activeSelf && title.audiosource.isPlaying);
	}

	[Fact]
	public void EachMenuButtonShowsItsPanelAloneWithItsMusic () {
		PlayerPrefs.SetInt ("TotalCoins", 300);
		var g = Main ().game;
		// Coins saved before the menu is built survive it. Each panel method shows its panel
		// alone. The store switches to the level-selection music, going back restores the main
		// menu music, and Next opens level selection.
		Assert.Equal (300, PlayerPrefs.GetInt ("TotalCoins"));
		var music = g.BGM.GetComponent<AudioSource> ();
		Assert.Equal ("MainMenu", Scenes.OpenPanels (g));
		Assert.Same (g.Mainmenumusic, music.clip);
		g.StoreUI ();
		Assert.Equal ("store", Scenes.OpenPanels (g));
		Assert.Same (g.levelselection, music.clip);
		g.TaxiSelectionUI ();
		Assert.Equal ("TaxiSelection", Scenes.OpenPanels (g));
		g.LevelSelectionUI ();
		Assert.Equal ("LevelSelection", Scenes.OpenPanels (g));
		g.BacktoMainMenuUI ();
		Assert.Equal ("MainMenu", Scenes.OpenPanels (g));
		Assert.Same (g.Mainmenumusic, music.clip);
		g.Next ();
		Assert.Equal ("LevelSelection", Scenes.OpenPanels (g));
	}

	[Fact]
	public void SettingsSwitchMusicAndSoundAndSaveThem () {
		// Launch builds the sound system from scratch. The second launch, after EngineHost.Clear,
		// shows what the saved MusicGame and SoundGame flags restore.
		SoundSystem Launch () {
			var system = Scenes.Add<SoundSystem> ("SoundSystem");
			Scenes.Fill (system);
			system.BGM.AddComponent<AudioSource> ();
			Step ();
			return system;
		}
		var s = Launch ();
		var music = s.BGM.GetComponent<AudioSource> ();
		Assert.Equal (1, music.volume);
		s.settingson ();
		Assert.True (s.Soundsystem.activeSelf);
		// Turning both off mutes the music, hides the sounds and off sliders, shows the on sliders
		// and saves 0 for each flag. Turning them back on saves 1 each, so the sum reads 2.
		s.MusicOff ();
		s.SoundOff ();
		Assert.Equal (0, music.volume);
		Assert.False (s.AllSounds.activeSelf || s.MusicOffSlider.activeSelf || s.SoundoffSlider.activeSelf);
		Assert.True (s.MusicOnslider.activeSelf && s.SoundOnSlider.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("MusicGame") + PlayerPrefs.GetInt ("SoundGame"));
		EngineHost.Clear ();
		s = Launch ();
		music = s.BGM.GetComponent<AudioSource> ();
		Assert.Equal (0, music.volume);
		Assert.False (s.AllSounds.activeSelf || s.MusicOffSlider.activeSelf || s.SoundoffSlider.activeSelf);
		Assert.True (s.MusicOnslider.activeSelf && s.SoundOnSlider.activeSelf);
		s.MusicOn ();
		s.SoundOn ();
		Assert.Equal (1, music.volume);
		Assert.True (s.AllSounds.activeSelf && s.MusicOffSlider.activeSelf && s.SoundoffSlider.activeSelf);
		Assert.Equal (2, PlayerPrefs.GetInt ("MusicGame") + PlayerPrefs.GetInt ("SoundGame"));
		s.SoundClose ();
		Assert.False (s.Soundsystem.activeSelf);
	}

	[Fact]
	public void CoinLabelAndLevelLocksFollowTheSavedData () {
		var label = Scenes.Add<CoinsScript> ("coins").gameObject.AddComponent<UILabel> ();
		var level = Scenes.Add<Levelno> ("level3");
		// A level's lock shows while HighestLevel is below its number. Level 3 is locked at 2 and
		// unlocked at 3, and the value is reread on the next step.
		level.no = 3;
		level.levellock = new GameObject ("lock");
		PlayerPrefs.SetInt ("TotalCoins", 750);
		PlayerPrefs.SetInt ("HighestLevel", 2);
		Step ();
		Assert.Equal ("750", label.text);
		Assert.True (level.levellock.activeSelf);
		PlayerPrefs.SetInt ("HighestLevel", 3);
		Step ();
		Assert.False (level.levellock.activeSelf);
	}

	[Fact]
	public void TaxiChoiceCyclesAndSelectsOnlyOwnedCars () {
		var m = Main ();
		var g = m.game;
		g.TaxiSelectionUI ();
		// The first car is owned and selectable. The next one shows its buy button instead of
		// select, and SelectedCar stays 0 while Car2 is not owned.
		Assert.True (g.displaycardetails[0].activeSelf && g.touchtoselect.activeSelf && g.select.activeSelf);
		g.nextcar ();
		Assert.True (g.displaycardetails[1].activeSelf && g.Buycars[1].activeSelf);
		Assert.False (g.displaycardetails[0].activeSelf || g.select.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("SelectedCar"));
		// Once Car2 is saved as owned, currentdisplaycar selects index 1. With the taxi active, a
		// step swaps the body, tyres and driver to that car.
		PlayerPrefs.SetInt ("Car2", 1);
		g.currentdisplaycar ();
		Assert.Equal (1, PlayerPrefs.GetInt ("SelectedCar"));
		m.taxi.SetActive (true);
		m.taxi.GetComponent<ScreamMeterScript> ().enabled = true;
		Step ();
		Assert.True (g.Cars[1].activeSelf && g.maruthityres[0].activeSelf);
		Assert.False (g.Cars[0].activeSelf || g.ambossdortyres[0].activeSelf);
		var scream = m.taxi.GetComponent<ScreamMeterScript> ();
		Assert.True (scream.londonTaxi.activeSelf && scream.txdriver2.activeSelf);
		Assert.False (scream.Taxi.activeSelf);
		// Two steps back from index 1 wrap round to index 4.
		g.previouscar ();
		g.previouscar ();
		Assert.True (g.displaycardetails[4].activeSelf && g.Buycars[4].activeSelf);
	}

	[Fact]
	public void BuyingATaxiNeedsEnoughCoins () {
		var g = Main ().game;
		g.TaxiSelectionUI ();
		g.nextcar ();
		// Car2 costs 1000. With 999 coins nothing changes; with 1500, 500 remain, Car2 is owned
		// and the buy button gives way to select.
		PlayerPrefs.SetInt ("TotalCoins", 999);
		g.buycar ();
		Assert.Equal (0, PlayerPrefs.GetInt ("Car2"));
		Assert.Equal (999, PlayerPrefs.GetInt ("TotalCoins"));
		Assert.True (g.Buycars[1].activeSelf);
		PlayerPrefs.SetInt ("TotalCoins", 1500);
		g.buycar ();
		Assert.Equal (1, PlayerPrefs.GetInt ("Car2"));
		Assert.Equal (500, PlayerPrefs.GetInt ("TotalCoins"));
		Assert.False (g.Buycars[1].activeSelf);
		Assert.True (g.select.activeSelf);
	}

	[Fact]
	public void RatePopupTogglesOnCars2To4AndRatingUnlocksAll () {
		var g = Main ().game;
		Assert.Equal ("true", MTSReadXML.ratingpop);
		g.TaxiSelectionUI ();
		// Stepping from index 0 through 1, 2 and 3 turns the popup off, on, off. rategame and
		// moregames only print their store links. ratedgame owns all five cars and selects the
		// current index, 3, after which the popup stays off.
		g.nextcar ();
		Assert.False (g.ratepopup.activeSelf);
		g.nextcar ();
		Assert.True (g.ratepopup.activeSelf);
		g.nextcar ();
		Assert.False (g.ratepopup.activeSelf);
		g.rategame ();
		g.moregames ();
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=", Log);
		Assert.Contains ("OpenURL https://play.google.com/store/search?q=", Log);
		g.ratedgame ();
		for (var car = 1; car <= 5; car++) Assert.Equal (1, PlayerPrefs.GetInt ("Car" + car));
		Assert.Equal (3, PlayerPrefs.GetInt ("SelectedCar"));
		g.nextcar ();
		Assert.False (g.ratepopup.activeSelf);
	}

	[Theory]
	[InlineData ("false", 0)]
	[InlineData ("true", 1)]
	public void NoRatePopupWhenTheSettingIsNotTrueOrTheGameIsRated (string setting, int rated) {
		var g = Main ().game;
		// A ratingpop other than "true", or AlreadyRated 1, each suppress the popup on the car
		// where it would otherwise show.
		MTSReadXML.ratingpop = setting;
		PlayerPrefs.SetInt ("AlreadyRated", rated);
		g.TaxiSelectionUI ();
		g.nextcar ();
		g.nextcar ();
		Assert.False (g.ratepopup.activeSelf);
	}

	[Fact]
	public void LevelOrderMovesUpDownNotBelowZeroAndResets () {
		var g = Main ().game;
		// SelectedLevel goes up twice and down once, to 1. After REsetLevel, a step back stays at
		// 0 rather than going negative.
		g.NextLevel ();
		g.NextLevel ();
		g.PreviousLevel ();
		Assert.Equal (1, PlayerPrefs.GetInt ("SelectedLevel"));
		g.REsetLevel ();
		g.PreviousLevel ();
		Assert.Equal (0, PlayerPrefs.GetInt ("SelectedLevel"));
	}

	[Fact]
	public void AdsShowAnInterstitialWith1000CoinsAndAWatchedVideoGives50Once () {
		// After the interstitial script shows its ad, the saved coins read 1000. freecoins adds
		// 50, and Loadads shows a rewarded video without paying again.
		Scenes.Add<unityadsdisplay> ("ads");
		Scenes.Run (0.2f);
		Assert.Contains ("Advertisement shown: interstitial", Log);
		Assert.Equal (1000, PlayerPrefs.GetInt ("TotalCoins"));
		var reward = Scenes.Add<unityadsdisplay1> ("reward");
		reward.freecoins ();
		Scenes.Run (0.2f);
		Assert.Equal (1050, PlayerPrefs.GetInt ("TotalCoins"));
		reward.Loadads ();
		Scenes.Run (0.2f);
		Assert.Contains ("Advertisement shown: rewardedVideo", Log);
		Assert.Equal (1050, PlayerPrefs.GetInt ("TotalCoins"));
	}

	[Fact]
	public void FacebookMenusCallTheSdkAndShowTheResult () {
		var token = Scenes.Add<AccessTokenMenu> ("token");
		var events = Scenes.Add<AppEvents> ("events");
		var links = Scenes.Add<AppLinks> ("links");
		// Each menu is driven by clicking its button label, and its status must match the logged
		// text. With IsMobile false, fetching the deferred link leaves the status null.
		EngineHost.Click ("Refresh Access Token");
		Step ();
		Assert.StartsWith ("RefreshCurrentAccessToken", token.Status);
		Assert.Contains (token.Status, Log);
		EngineHost.Click ("Log FB App Event");
		Step ();
		Assert.Equal ("Logged FB.AppEvent", events.Status);
		Assert.Contains ("https://www.facebook.com/analytics/", Log);
		Constants.IsMobile = false;
		EngineHost.Click ("Fetch Deferred App Link");
		Step ();
		Assert.Null (links.Status);
		EngineHost.Click ("Get App Link");
		Step ();
		Assert.StartsWith ("GetAppLink", links.Status);
		Constants.IsMobile = true;
		EngineHost.Click ("Fetch Deferred App Link");
		Step ();
		// IsMobile is reset before the assert, so a failing assert cannot leave it true for later
		// tests.
		Constants.IsMobile = false;
		Assert.StartsWith ("FetchDeferredAppLinkData", links.Status);
	}
}
