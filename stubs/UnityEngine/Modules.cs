// Stand-in for the Unity engine (UnityEngine): saved data, levels, bodies, colliders, sound,
// animation and the rest of what the game's scripts call. Plain: no physics step, no audio output,
// no renderer; each member keeps or works out what it is given.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	// Kept in memory for as long as the program runs.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key) { return ints.TryGetValue (key, out var v) ? v : 0; }
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static bool HasKey (string key) { return ints.ContainsKey (key); }
		public static void DeleteAll () { ints.Clear (); }
	}

	// There are no scene files: LoadLevel records the level asked for, for the host to build.
	public static class Application {
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel (string name) { loadedLevelName = name; }
		public static void OpenURL (string url) { Debug.Log ("OpenURL " + url); }
	}

	public class Rigidbody : Component {
		public bool isKinematic;
		public Vector3 velocity;
		// Mass 1, the force acting over this frame.
		public void AddForce (Vector3 force) {
			if (!isKinematic) velocity = velocity + force * Time.deltaTime;
		}
	}

	// A collider is the box of its transform's scale around its position.
	public class Collider : Component {
		public bool enabled = true;

		internal bool Raycast (Vector3 origin, Vector3 direction, out float distance) {
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			var p = transform.position;
			var s = transform.localScale * 0.5f;
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
			float[] lo = { p.x - Math.Abs (s.x), p.y - Math.Abs (s.y), p.z - Math.Abs (s.z) }, hi = { p.x + Math.Abs (s.x), p.y + Math.Abs (s.y), p.z + Math.Abs (s.z) };
			for (var i = 0; i < 3; i++) {
				if (d[i] == 0) {
					if (o[i] < lo[i] || o[i] > hi[i]) { distance = 0; return false; }
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max (near, Math.Min (t1, t2));
				far = Math.Min (far, Math.Max (t1, t2));
			}
			distance = near;
			return near >= 0 && near <= far;
		}
	}
	public class BoxCollider : Collider { }
	public class SphereCollider : Collider { }

	public struct RaycastHit {
		public Collider collider { get; internal set; }
		public float distance { get; internal set; }
	}

	public static class Physics {
		// The nearest enabled collider of an active object that the ray enters.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo) {
			hitInfo = default;
			var unit = direction * (1f / Vector3.Distance (direction, Vector3.zero));
			var hit = false;
			foreach (var o in EngineHost.objects) {
				if (!o.activeInHierarchy) continue;
				foreach (var c in o.GetComponents<Collider> ()) {
					if (c.enabled && c.Raycast (origin, unit, out var d) && (!hit || d < hitInfo.distance)) {
						hitInfo = new RaycastHit { collider = c, distance = d };
						hit = true;
					}
				}
			}
			return hit;
		}
	}

	public class AudioClip : Object {
		public float length;
	}

	// Nothing is heard: a source plays for the length of its clip.
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1;
		float end = float.NegativeInfinity;
		public bool isPlaying => Time.time < end;
		public void Play () { end = Time.time + (clip == null ? 0 : clip.length); }
		public void PlayOneShot (AudioClip oneShot) { end = Math.Max (end, Time.time + oneShot.length); }
	}

	public class Animator : Behaviour {
		public string currentState { get; private set; }
		public void Play (string stateName) { currentState = stateName; }
	}

	public class Material : Object {
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2> ();
		public void SetTextureOffset (string name, Vector2 value) { offsets[name] = value; }
		public Vector2 GetTextureOffset (string name) { return offsets.TryGetValue (name, out var v) ? v : new Vector2 (); }
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	// Immediate-mode buttons: true in the frame the host clicked that label.
	public static class GUILayout {
		public static bool Button (string text) { return EngineHost.click == text; }
	}
}
