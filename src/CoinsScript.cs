using UnityEngine;

public class CoinsScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Re-read every frame, so awards show at once; 0 if never saved.
		GetComponent<UILabel> ().text = "" + PlayerPrefs.GetInt ("TotalCoins");
	}
}
