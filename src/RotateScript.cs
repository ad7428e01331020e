using UnityEngine;

public class RotateScript : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		// deltaTime makes this 50 degrees per second, whatever the frame rate.
		transform.Rotate (Vector3.up * 50 * Time.deltaTime, Space.Self);
	}
}
