/*
 * A trigger that fails the round when an object named Collider(Clone) stays inside it: it stops
 * the scream meter, hides the controls and halts the car named E36, then reports the failure to
 * the game controller 5 seconds later.
 */
using UnityEngine;

public class LevelFailed : MonoBehaviour {

    public GameObject car;
	// Use this for initialization
	void Start () {
        car = GameObject.Find("E36");
      
    }

    private void OnTriggerStay(Collider col) {
        if (car == null) {
            car = GameObject.Find("E36");

        }
        
        if (col.name  == "Collider(Clone)") {
            car.GetComponent<ScreamMeterScript>().enabled = false;
            BoxCollider[] colliders = gameObject.GetComponents<BoxCollider>();
         
            // Component order decides which BoxCollider this is, so the object needs at least two.
            colliders[1].enabled = false;
            GameControllerScript.gcs.RccCanvas.SetActive(false);
            car.GetComponent<Rigidbody>().velocity = Vector3.zero;
            Invoke("RunTowardstarget",5);
        }
    }
    public void RunTowardstarget() {
        car.GetComponent<Rigidbody>().isKinematic = false;
      
        car.GetComponent<Rigidbody>().velocity = Vector3.zero;
        GameControllerScript.gcs.LevelFailed();
    }
}
