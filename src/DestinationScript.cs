/*
 * Ends a ride when a collider named "Collider(Clone)" stays in this trigger with z speed under
 * 0.1. The car is frozen and the scream meter is stopped. Five seconds later the car is released
 * and 500 coins are added, and three seconds after that the level finishes.
 */
using UnityEngine;

public class DestinationScript : MonoBehaviour {
	public GameObject car;
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerStay(Collider col)
	{
		if(col.name=="Collider(Clone)")
		{
			// Only the z component is checked, so a z speed of -3 also passes.
			if (col.transform.root.GetComponent<Rigidbody>().velocity.z < 0.1f)
			{
				car.GetComponent<Rigidbody> ().isKinematic = true;
				car .GetComponent< ScreamMeterScript>().enabled= false;
				gameObject.SetActive(false);
				Invoke ("RunTowardstarget", 5f);

			}
		}

	}
	public void RunTowardstarget()
	{
		car.GetComponent<Rigidbody> ().isKinematic = false;
		Invoke ("levelcomplete", 3f);
		PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")+500);
	}
	public void levelcomplete()
	{
		GameControllerScript.gcs.LevelFinish ();
	}
}
