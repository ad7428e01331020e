using UnityEngine;

public class CollectionScript1 : MonoBehaviour {

	public GameObject myobject;
	public GameObject Nextobject;
	public AudioClip bleep;
	public AudioSource audiosource;


	// Use this for initialization
	void Start () {
		audiosource = GameObject.Find("gameplay").GetComponent<AudioSource>();
	}

	void OnTriggerEnter(Collider col){//if car hits this point, show the next one.

		if (col.tag == "Player") {
			audiosource.clip = bleep;//play bleep
			audiosource.Play(); 
			// The next point is activated whole here, instead of only having its collider enabled.
			Nextobject.SetActive(true);
			Destroy (myobject);//destory this object
			
		}
		
	}
}
