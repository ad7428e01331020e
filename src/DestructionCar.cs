/*
 * Turns the car's shared damage and stunt values into meter fills, falling doors and the level's
 * result, every frame. Both values are statics on RCC_CarControllerV3, and Start publishes this
 * instance as dc. The fall, fulldamage and stuntdone flags make each event fire only once.
 * Whichever of stunt or damage passes 1 first decides between LevelFinish and LevelFailed.
 */
using UnityEngine;
using UnityEngine.UI;

public class DestructionCar : MonoBehaviour {
	public Image stuntmeter;
	public Image damagemeter;
	public static DestructionCar dc;
	public bool frontleftfall =false;
	public bool frontrightfall =false;
	public bool backrightfall =false;
	public bool backleftfall =false;
	public bool fulldamage = false;
	public bool stuntdone = false;
	public AudioClip doorbreak;
	public AudioSource caraudiosource;
	public void resetScaremeter()
	{
		// Zeroes both shared values and empties the meters to match; the one-shot flags keep their
		// current state.
		RCC_CarControllerV3.damagevalue = 0;
		RCC_CarControllerV3.stuntvalue = 0;
		damagemeter.fillAmount  = RCC_CarControllerV3.damagevalue;
		stuntmeter.fillAmount  = RCC_CarControllerV3.stuntvalue;
	}

	// Use this for initialization
	void Start () {
		dc = this;

	}
	
	// Update is called once per frame
	void Update () {
		// A car that drops below y = -10 is put back at a fixed point.
		if (this.transform.position.y < -10) {
			this.transform.position = new Vector3 (-276,2,-103);
		}
		if(caraudiosource == null)
		{
			caraudiosource = GameObject.Find("gameplay").GetComponent<AudioSource>();
		}


		// Each door falls once, when damage lies strictly inside its band: 0.3–0.45, 0.45–0.6,
		// 0.6–0.75 or 0.9–1.
		if(RCC_CarControllerV3.damagevalue > 0.3f  && RCC_CarControllerV3.damagevalue < 0.45f && !frontleftfall)
		{
			caraudiosource.clip = doorbreak;
			caraudiosource.Play();
			GameControllerScript.gcs.Frontleftdoorfall();
			frontleftfall = true;


		}
		if(RCC_CarControllerV3.damagevalue > 0.45f   && RCC_CarControllerV3.damagevalue < 0.6f && !frontrightfall)
		{
			caraudiosource.clip = doorbreak;
			caraudiosource.Play();
			GameControllerScript.gcs.Frontrightdoorfall();
			frontrightfall = true;
		}
		if(RCC_CarControllerV3.damagevalue > 0.6f  && RCC_CarControllerV3.damagevalue < 0.75f && !backrightfall)
		{
			caraudiosource.clip = doorbreak;
			caraudiosource.Play();
			GameControllerScript.gcs.rarerightdoorfall();
			backrightfall = true;

		}
		if(RCC_CarControllerV3.damagevalue > 0.9f  && RCC_CarControllerV3.damagevalue < 1 && !backleftfall)
		{

			caraudiosource.clip = doorbreak;
			caraudiosource.Play();
			GameControllerScript.gcs.rareleftdoorfall();
			backleftfall = true;
		}
		if(RCC_CarControllerV3.damagevalue > 1)//full damage
		{
			damagemeter.fillAmount = 1;
			if(fulldamage == false)
			{
				fulldamage = true;
				if(stuntdone == false)

				{
					GameControllerScript.gcs.LevelFailed();
				}
			}
			// Pinning damage at 2 keeps it above 1, so this branch repeats every frame while the
			// fulldamage flag stops LevelFailed from being called again.
			RCC_CarControllerV3.damagevalue =2f;	

		}
		else
		{
			damagemeter.fillAmount  = RCC_CarControllerV3.damagevalue;
		}


		
		if(RCC_CarControllerV3.stuntvalue > 1)
		{
			if (stuntdone == false) {
				stuntdone =true;
				if (fulldamage == false) {
					GameControllerScript.gcs.LevelFinish ();
				}
			}
			stuntmeter.fillAmount = 1;
			RCC_CarControllerV3.stuntvalue = 2f;

		}
		else
		{
			stuntmeter.fillAmount = RCC_CarControllerV3.stuntvalue;

		}
	

	}




	}
