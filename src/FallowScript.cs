/*
 * Walks a NavMesh agent to Target and fades its audio by distance from Car. On arrival it parents
 * itself to the car and disables both this script and the agent. The gomad branch runs only while
 * stop is set and the script is enabled again. It sends the agent to DestinationTarget until a
 * trigger hit by an object named Collider(Clone) marks it Dead.
 */
using UnityEngine;

public class FallowScript : MonoBehaviour
{
	
	public GameObject Car; // missioning Object
	public GameObject Target; // Target position
	public GameObject DestinationTarget;
	public bool stop = false;  //matching object distance
	public bool gomad = false;
	public bool Dead = false;
	public GameObject ReserveRotation;


	public float passengerbraveness;


	// Use this for initialization
	void Start()
	{
	}
	// Update is called once per frame
	void Update()
	{
		// Volume steps down with distance: under 2 is full, 2–5 is 0.8, 5–10 is 0.5, 10–20 is 0.1
		// and over 20 is silent. Distances of exactly 2, 5, 10 or 20 leave the volume unchanged.
		if(Vector3.Distance(transform.position, Car.transform.position) < 2)
		{
			GetComponent<AudioSource>().volume = 1;
		}
		if(Vector3.Distance(transform.position, Car.transform.position) > 2 && Vector3.Distance(transform.position, Car.transform.position) < 5)
		{
			GetComponent<AudioSource>().volume = .8f;
		}
		if(Vector3.Distance(transform.position, Car.transform.position) > 5 && Vector3.Distance(transform.position, Car.transform.position) < 10)
		{
			GetComponent<AudioSource>().volume = .5f;
		}
		if(Vector3.Distance(transform.position, Car.transform.position) > 10 && Vector3.Distance(transform.position, Car.transform.position) < 20)
		{
			GetComponent<AudioSource>().volume = .1f;
		}
		if(Vector3.Distance(transform.position, Car.transform.position) > 20)
		{
			GetComponent<AudioSource>().volume = 0;
		}

		if(!stop)
		{
			GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(Target.transform.position);

			// Arrival means coming within the agent's own stoppingDistance of Target.
			if(Vector3.Distance(transform.position, Target.transform.position) <= GetComponent<UnityEngine.AI.NavMeshAgent>().stoppingDistance){//matching object position
				stop = true;
				transform.parent = Car.transform;

				enabled = false;
				GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;

			}



			
		}
		else if (gomad)
		{
			if(!Dead)
			{
				Target = DestinationTarget;
				GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(Target.transform.position);
			}
			else
			{
				// A dead passenger stops moving and goes quiet.
				enabled = false;
				GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
				GetComponent<AudioSource>().enabled = false;
			}
		}
	}

	public void Reset()
	{
	}
	public void OnTriggerEnter(Collider col)
	{
		if (stop && gomad)
		{
			Debug.Log(col.name);
			if (col.name == "Collider(Clone)")
			{
				Debug.Log(col.transform.root.GetComponent<Rigidbody>().velocity);
				Dead = true;
			}
		}
	}
}
