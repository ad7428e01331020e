/*
 * Runs a minutes-and-seconds countdown shown in TextTime. It removes one second each time Milli
 * builds up past 1, turns the text red in the last minute, and calls LevelFailed 0.4 s after
 * reaching 0:0.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoundTimer : MonoBehaviour
{
    public float Milli;
    public float seconds;
    public float Minutes;
    public Text TextTime;
    public bool Timeup;



    public void Start()
    {

    }
    private void Update()
    {
        if (Timeup) { return; }
        if (Milli < 1)
        {
            Milli = Milli + Time.deltaTime;
        }
        else
        {
            seconds--;
            // Example: from 2:1 the tick gives 2:0, which rolls straight to 1:60, so 2:0 is never
            // shown.
            if (Minutes > 0 && seconds == 0)
            {
                Minutes--;
                seconds = 60;
                if (Minutes == 0)
                {
                    TextTime.color = Color.red;
                }
            }

            if (seconds == 0 && Minutes == 0)
            {
                Invoke("UICall", 0.4f);

                Timeup = true;
            }
            Milli = 0;
        }
        TextTime.text = Minutes + ":" + seconds;


    }
    void UICall()
    {
        Debug.Log("TimeOut");
        GameControllerScript.gcs.LevelFailed();
    }
}
