/*
 * Fades this object's AudioSource by its distance to the object tagged Player, and looks that
 * object up again whenever the reference is null. The volume steps down from 1 within 5 units
 * through 0.8, 0.6, 0.4 and 0.2 to 0 beyond 40.
 */
using UnityEngine;

public class HelicopterScript : MonoBehaviour {

    public GameObject Car;
	// Use this for initialization
	void Start () {
        Car = GameObject.FindGameObjectWithTag("Player");
    }
	
	// Update is called once per frame
	void Update () {
        if (Car == null) {
            Car = GameObject.FindGameObjectWithTag("Player");
        }
        // The bands use strict comparisons, so a distance of exactly 5, 10, 20, 30 or 40 units
        // matches no band and keeps the previous volume. Example: 15 units gives 0.6.
        if (Vector3.Distance(transform.position, Car.transform.position) < 5) {
            GetComponent<AudioSource>().volume = 1;
        }
        if (Vector3.Distance(transform.position, Car.transform.position) > 5 && Vector3.Distance(transform.position, Car.transform.position) < 10) {
            GetComponent<AudioSource>().volume = 0.8f;
        }
        if (Vector3.Distance(transform.position, Car.transform.position) > 10 && Vector3.Distance(transform.position, Car.transform.position) < 20) {
            GetComponent<AudioSource>().volume = 0.6f;
        }
        if (Vector3.Distance(transform.position, Car.transform.position) > 20 && Vector3.Distance(transform.position, Car.transform.position) < 30) {
            GetComponent<AudioSource>().volume = 0.4f;
        }
        if (Vector3.Distance(transform.position, Car.transform.position) > 30 && Vector3.Distance(transform.position, Car.transform.position) < 40) {
            GetComponent<AudioSource>().volume = 0.2f;
        }
        if (Vector3.Distance(transform.position, Car.transform.position) > 40) {
            GetComponent<AudioSource>().volume = 0;
        }
    }
}
