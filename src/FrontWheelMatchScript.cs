/*
 * Sets front while a collider named requiredname stays in this trigger and clears it on exit. Each
 * stay step where rs.rare is also true and the car's z speed is under 0.1 calls PassengerStart.
 */
using UnityEngine;

public class FrontWheelMatchScript : MonoBehaviour {
	public string requiredname;
	public bool front;
	public RareWheelMatchScript rs;
	public GameObject Boardingpoint;
	public GameObject car;
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerStay(Collider col)
	{
		if(col.name==requiredname)
		{
			front = true;
			if(rs.rare)
			{	
				if (car.GetComponent<Rigidbody>().velocity.z < 0.1f)
				{
					Boardingpoint.GetComponent<BoardingPointScript> ().PassengerStart ();
				}
			}
		}

	}
	void OnTriggerExit(Collider col)
	{
		if(col.name==requiredname)
		{
			front = false;
		}
	}
}
