/*
 * Clears the two popup flags and counts launches of this scene in SceneLoadCount, starting at 1.
 * After a twelve-second wait it loads the MainMenu scene.
 */
using UnityEngine;
using System.Collections;

public class AutoLoadMenuScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt ("SharkLevelPopup", 0);
		PlayerPrefs.SetInt ("RatePopup", 0);
		if (!PlayerPrefs.HasKey ("SceneLoadCount")) {
			PlayerPrefs.SetInt ("SceneLoadCount", 1);
		} else if (PlayerPrefs.HasKey ("SceneLoadCount")) {
			PlayerPrefs.SetInt ("SceneLoadCount", PlayerPrefs.GetInt ("SceneLoadCount") + 1);
		}
		StartCoroutine (LoadMenuScene (12f));
	}
	IEnumerator LoadMenuScene (float waitTime) {
		yield return new WaitForSeconds (waitTime);
		Application.LoadLevel ("MainMenu");
	}
}
