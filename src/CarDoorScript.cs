/*
 * Plays door animation states on the Taxi's Animator. The two close methods without "only" in
 * their names also call GameControllerScript.gcs.TaxiStart, while the "only" variants just animate
 * the door.
 */
using UnityEngine;

public class CarDoorScript : MonoBehaviour {
	public GameObject Taxi;
	// Use this for initialization
	void Start () {
	
	}
	public void Taxileftdooropen()
	{
		Taxi.GetComponent< Animator>().Play ("Taxidooropen");

	}
	public void Taxileftdoorclose()
	{
		Taxi.GetComponent< Animator>().Play ("Taxidoorclose");
		// Closing this door is what restarts the taxi.
		GameControllerScript.gcs.TaxiStart ();

	}
	public void BackLeftDoorOpen()
	{
		Taxi.GetComponent< Animator>().Play ("BackLeftDoorOpen");

	}
	public void BackLeftDoorclose()
	{
		Taxi.GetComponent< Animator>().Play ("BackLeftDoorClose");
		GameControllerScript.gcs.TaxiStart ();

	}

	public void Taxileftdooropenonly()
	{
		Taxi.GetComponent< Animator>().Play ("Taxidooropen");

	}
	public void Taxileftdoorcloseonly()
	{
		Taxi.GetComponent< Animator>().Play ("Taxidoorclose");

	}
}
