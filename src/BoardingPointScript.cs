/*
 * Starts passenger boarding once PassengerStart is called: it freezes the car, hides this point
 * and the input controls, and resets and enables the scream meter. Five seconds later it enables
 * the passenger's FallowScript and NavMeshAgent and shows the destination.
 */
using UnityEngine;

public class BoardingPointScript : MonoBehaviour {
	public GameObject InputControls;
	public GameObject Passenger;
	public FrontWheelMatchScript fwms;
	public RareWheelMatchScript rwms;
	public GameObject car;
	public GameObject Destination;
	// Use this for initialization
	void Start () {
		// The destination stays hidden until passengerStartLoading runs.
		Destination.SetActive (false);
	}
	public void PassengerStart()
	{
		// A kinematic rigidbody ignores physics, so the car stays put while the passenger boards.
		car.GetComponent<Rigidbody> ().isKinematic = true;
		gameObject.SetActive(false);
		InputControls.SetActive (false);
		car.GetComponent<ScreamMeterScript> ().enabled = true;
		car.GetComponent<ScreamMeterScript> ().resetScaremeter ();
		Invoke ("passengerStartLoading", 5f);
		Invoke ("carcam", 4f);

	}
	public void carcam()
	{
	}
	public void resetCam()
	{
	}
	public void passengerStartLoading()
	{
		
		Passenger.GetComponent<FallowScript> ().enabled = true;
		Passenger.GetComponent<UnityEngine.AI.NavMeshAgent> ().enabled = true;

		Destination.SetActive (true);
		Debug.Log ("disable");
		Invoke ("resetCam", 5f);
	}
}
