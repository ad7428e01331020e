using UnityEngine;

public class DestroyText : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Removes this object one second after it spawns.
		Destroy (gameObject, 1f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
