using System;
using UnityEngine;

// Plays the engine's part: the intro, then the main scene built in code, with a player's presses,
// from the menus to a level completed. Each line is what the game shows at that step.
public static class Program {
	static Scenes.Main m;

	static void Show (string step) {
		Console.WriteLine ($"== {step}: panel {(m == null ? "" : Scenes.OpenPanels (m.game))}, level {Application.loadedLevelName}, "
			+ $"TotalCoins {PlayerPrefs.GetInt ("TotalCoins")}, HighestLevel {PlayerPrefs.GetInt ("HighestLevel")}, "
			+ $"passenger in car {m != null && m.passenger.transform.parent == m.taxi.transform}");
	}

	public static void Main () {
		Scenes.BuildIntro ();
		Scenes.Until (() => Application.loadedLevelName == "MainMenu");
		Show ($"intro after {Time.time:F0} s");

		EngineHost.Clear ();
		m = Scenes.BuildMain ();
		Application.LoadLevel ("MainMenu");
		Scenes.Run (1);
		Show ("main menu");
		m.game.TaxiSelectionUI ();
		Scenes.Run (1);
		Show ("taxi selection");
		m.game.LevelSelectionUI ();
		Show ("level selection");
		m.game.StartGame ();
		Show ("start game");
		Scenes.Run (5);
		Show ("level loaded");

		Scenes.DriveInto (m, new Vector3 (0, 0, 5), m.rearWheel, m.frontWheel);
		Scenes.Run (1);
		Show ("both wheels in the bay, moving");
		Scenes.DriveInto (m, Vector3.zero, m.rearWheel, m.frontWheel);
		Scenes.Run (5);
		Show ("stopped in the bay, 5 s later");
		Scenes.Until (() => m.passenger.transform.parent == m.taxi.transform);
		Show ("passenger boarded");
		Scenes.CloseDoor (m);
		Scenes.Run (1);
		Show ("door closed");

		Scenes.DropOff (m);
		Scenes.Run (5);
		Show ("stopped at the drop-off, 5 s later");
		Scenes.Until (() => m.game.LevelComplete.activeSelf);
		Show ("level complete");
	}
}
