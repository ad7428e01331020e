using UnityEngine;

public class CollectionScript : MonoBehaviour {

	public GameObject myobject;
	public GameObject Nextobject;
	public AudioClip bleep;
	public AudioSource audiosource;
	public GameObject nextgreen;
	public GameObject nextyellow;


	// Use this for initialization
	void Start () {
		audiosource = GameObject.Find("gameplay").GetComponent<AudioSource>();
	}

	void OnTriggerEnter(Collider col){//if car hits this point, enable the next one.

		// Only the Player arms the next point: its collider is enabled, and green is shown while
		// yellow is hidden.
		if (col.tag == "Player") {
			nextgreen.SetActive (true);
			nextyellow.SetActive (false);
			Nextobject.GetComponent<SphereCollider> ().enabled = true;
			// The bleep plays from the shared gameplay source, so it keeps playing after this
			// point is destroyed.
			audiosource.clip = bleep;//play bleep
			audiosource.Play(); 
			Destroy (myobject);//destory this object
			
		}
		
	}
}
