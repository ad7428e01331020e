using UnityEngine;

public class groundcheck : MonoBehaviour {
	public static groundcheck gc;
	public bool grounded = true;
	public float currentairtime;

	// Use this for initialization
	void Start () {
		gc = this;
	}

	// Update is called once per frame
	void Update () {
		// Air time adds up in seconds while the car is off the ground; the air time label resets it
		// on landing.
		if (!grounded) {
			currentairtime += Time.deltaTime;
		}
	}
	void OnTriggerStay (Collider col) {
		grounded = true;
	}
	void OnTriggerExit (Collider col) {
		grounded = false;
	}
}
