using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene and the saved data in statics: tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class SceneTest : IDisposable {
	readonly StringWriter log = new StringWriter ();
	readonly TextWriter console = Console.Out;

	protected SceneTest () {
		EngineHost.Clear ();
		PlayerPrefs.DeleteAll ();
		RCC_CarControllerV3.damagevalue = RCC_CarControllerV3.stuntvalue = 0;
		GameControllerScript.carselect = 0;
		Console.SetOut (log);
	}

	public void Dispose () { Console.SetOut (console); }

	// What Debug.Log and OpenURL wrote to the console during this test.
	protected string Log => log.ToString ();

	protected static void Step () { EngineHost.Step (0.1f); }

	protected static Scenes.Main Main () {
		var m = Scenes.BuildMain ();
		Step ();
		return m;
	}

	// The level chosen, started and loaded, the car free to move.
	protected static Scenes.Main Level () {
		var m = Main ();
		m.game.LevelSelectionUI ();
		m.game.StartGame ();
		Scenes.Run (6.2f);
		return m;
	}

	protected static Scenes.Main Boarded () {
		var m = Level ();
		Scenes.DriveInto (m, Vector3.zero, m.rearWheel, m.frontWheel);
		Assert.True (Scenes.Until (() => m.passenger.transform.parent == m.taxi.transform, 15));
		return m;
	}
}
