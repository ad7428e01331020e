/*
 * Checks small scene props one component at a time: checkpoint triggers, helicopter volume, a
 * rotating sign, scrolling textures and a debug ray. Each test adds the component with Scenes.Add,
 * sets its references, steps time and reads the result, with console output captured in Log.
 */
using System;
using UnityEngine;
using Xunit;

public class PropTests : SceneTest {
	[Fact]
	public void ThePlayerArmsOrShowsTheNextCheckpointOthersDoNot () {
		var gameplay = Scenes.Add<AudioSource> ("gameplay");
		var point = Scenes.Add<CollectionScript> ("point");
		Scenes.Fill (point);
		point.myobject = point.gameObject;
		var next = point.Nextobject.AddComponent<SphereCollider> ();
		next.enabled = false;
		var point1 = Scenes.Add<CollectionScript1> ("point1");
		Scenes.Fill (point1);
		point1.myobject = point1.gameObject;
		point1.Nextobject.SetActive (false);
		var car = Scenes.Add<BoxCollider> ("car");
		car.tag = "Player";
		var other = Scenes.Add<BoxCollider> ("AIcar");
		Step ();
		// The AI car hits first and must change nothing. Only the collider tagged Player arms the
		// next collider, shows it green, reveals the next object, plays the bleep on the gameplay
		// source and removes both touched points.
		foreach (var hit in new[] { other, car }) {
			Assert.False (next.enabled || point1.Nextobject.activeSelf || gameplay.isPlaying);
			point.gameObject.SendMessage ("OnTriggerEnter", hit);
			point1.gameObject.SendMessage ("OnTriggerEnter", hit);
			Step ();
		}
		Assert.True (next.enabled && point.nextgreen.activeSelf && point1.Nextobject.activeSelf && gameplay.isPlaying);
		Assert.False (point.nextyellow.activeSelf);
		Assert.Same (point1.bleep, gameplay.clip);
		Assert.Null (GameObject.Find ("point") ?? GameObject.Find ("point1"));
	}

	[Fact]
	public void HelicopterIsLouderNearThePlayer () {
		new GameObject ("car").tag = "Player";
		var heli = Scenes.Add<HelicopterScript> ("heli");
		var sound = heli.gameObject.AddComponent<AudioSource> ();
		// Helicopter volume by distance from the Player: 1 at 3, 0.8 at 7, 0.6 at 15, 0.2 at 35,
		// and silent at 50.
		foreach (var (distance, volume) in new[] { (3f, 1f), (7f, 0.8f), (15f, 0.6f), (35f, 0.2f), (50f, 0f) }) {
			heli.transform.position = new Vector3 (distance, 0, 0);
			Step ();
			Assert.Equal (volume, sound.volume);
		}
	}

	[Fact]
	public void PropsTurn50DegreesASecondAndTexturesScroll () {
		var sign = Scenes.Add<RotateScript> ("sign");
		var road = Scenes.Add<TextureScrolling> ("road");
		road.mat = new Material ();
		road.mat2 = new Material ();
		Scenes.Run (1);
		// After one second the sign has turned 50 degrees, so its forward is sin 50 on x and cos
		// 50 on z. Both texture offsets equal minus Time.time.
		var facing = sign.transform.TransformDirection (Vector3.forward);
		Assert.Equal (Math.Sin (50 * Math.PI / 180), facing.x, 3);
		Assert.Equal (Math.Cos (50 * Math.PI / 180), facing.z, 3);
		Assert.Equal (-Time.time, road.mat.GetTextureOffset ("_MainTex").x);
		Assert.Equal (-Time.time, road.mat2.GetTextureOffset ("_MainTex").x);
	}

	[Fact]
	public void DebugRayLogsOnlyTheRequiredColliderItMeets () {
		var ray = Scenes.Add<TestingRay> ("ray");
		ray.requiredname = "Wheel";
		Scenes.Add<BoxCollider> ("Wheel").transform.position = new Vector3 (-5, 0, 0);
		Step ();
		Assert.Contains ("Did HitWheel", Log);
		Scenes.Add<BoxCollider> ("Wall").transform.position = new Vector3 (-2, 0, 0);
		// Once the wall stands between the ray and the wheel, no new hit is logged. Only the log
		// written after the wall was added is searched.
		var before = Log.Length;
		Step ();
		Assert.DoesNotContain ("Did Hit", Log.Substring (before));
	}
}
