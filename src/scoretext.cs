using UnityEngine;

public class scoretext : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(!groundcheck.gc.grounded)
		{
			if(GetComponent<UILabel>()!=null)
			{
				GetComponent<UILabel>().text="AIR TIME"+Mathf.Round(groundcheck.gc.currentairtime);
			}

		}
		else
		{
			// Landing resets air time to 1, then removes this label object.
			groundcheck.gc.currentairtime=1;
			Destroy (gameObject);
		}
	}
}
