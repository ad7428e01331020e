/*
 * Plays passenger reactions to the car's damage. Each frame it reads the static
 * RCC_CarControllerV3.damagevalue, fills the scaremeter image with it, and plays one voice clip
 * per damage band from the male or female set, followed a second later by a random laugh. It also
 * swaps between two taxi setups based on the SelectedCar preference, and screams when the object
 * rises above y = 7. The band flags make each clip fire once until resetScaremeter clears them.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScreamMeterScript : MonoBehaviour
{
    public Image scaremeter;
    public AudioSource audiosource, laughaudiosource;
    /// <summary>
    /// Indexed 0 to 6 by damage band, so each array needs at least seven clips.
    /// </summary>
    public AudioClip[] malesounds, femalesounds;
    public GameObject Taxi, londonTaxi, LTdoor, Tdoor, Txdriver1, txdriver2;
    public AudioClip laugh,laugh2;
    /// <summary>
    /// Picks the female arrays and scream over the male ones wherever a clip is chosen.
    /// </summary>
    public bool femalepass;
    /// <summary>
    /// Latches the jump scream so it fires once per rise above y = 7; laughlittle clears it one
    /// second later.
    /// </summary>
    public bool jumpreached;
    /// <summary>
    /// Set once the final scream is queued; resetScaremeter leaves it set.
    /// </summary>
    public bool doshout;
    public AudioClip malescream,femalescream;
    public static ScreamMeterScript sms1;
    /// <summary>
    /// One flag per damage band; a band's clip plays only while its flag is false, and then the
    /// flag is set.
    /// </summary>
    public  bool firstclip;
    public bool secondclip;
    public bool thirdclip;
    public bool fourthclip;
    public bool fifthclip;
    public bool sixclip;
    public bool  sevenclip;

    /// <summary>
    /// Clears every band flag and zeroes the shared damage value, so the meter empties and all
    /// seven clips can play again; doshout and jumpreached are left unchanged.
    /// </summary>
    public void resetScaremeter()
    {
        firstclip = false;
        secondclip = false;
        thirdclip = false;
        fourthclip = false;
        fifthclip = false;
        sixclip = false;
        sevenclip = false;
        RCC_CarControllerV3.damagevalue = 0;
        scaremeter.fillAmount = RCC_CarControllerV3.damagevalue;
    }
    // Start is called before the first frame update
    void Start()
    {
        sms1 = this;
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame, so a change to SelectedCar shows up on the next frame; 1 selects
        // the London taxi set and any other value the standard one.
        if (PlayerPrefs.GetInt("SelectedCar") == 1)
        {
            Taxi.SetActive(false);
            londonTaxi.SetActive(true);
            LTdoor.SetActive(true);
            Tdoor.SetActive(false);
            Txdriver1.SetActive(false);
            txdriver2.SetActive(true);
        }
        else
        {
            Taxi.SetActive(true);
            londonTaxi.SetActive(false);
            LTdoor.SetActive(false);
            Tdoor.SetActive(true);
            Txdriver1.SetActive(true);
            txdriver2.SetActive(false);
        }
       
            // Because laughlittle resets jumpreached after one second, staying above y = 7 replays
            // the scream about once a second.
            if (transform.position.y > 7f && jumpreached == false)
            {
                jumpreached = true;
                Invoke("shout", 1f);

                if (femalepass)
                {

                    audiosource.clip = femalescream;
                }
                else
                {
                    audiosource.clip = malescream;
                }
                audiosource.Play();
                Invoke("laughlittle", 1);
            }
        
        

        // The bands use strict bounds, so a value exactly on an edge, such as 0.3 or 0.45, matches
        // no band. For example, 0.35 plays index 1 only if the source is silent and secondclip is
        // false.
        if (RCC_CarControllerV3.damagevalue > 0.05f && RCC_CarControllerV3.damagevalue < 0.3f && audiosource.isPlaying == false && firstclip == false)
        {
            if (femalepass)
            {

                audiosource.clip = femalesounds[0];
                audiosource.Play();
            }
            else
            {
                audiosource.clip = malesounds[0];
                audiosource.Play();
            }
            Invoke("laughlittle", 1);
            firstclip = true;
        }
        
        // Each band also waits for a silent source, so a band crossed while another clip is
        // playing is skipped unless the damage stays in it.
        if (RCC_CarControllerV3.damagevalue > 0.3f && RCC_CarControllerV3.damagevalue < 0.45f && audiosource.isPlaying == false && secondclip == false)
        {
            if (femalepass)
            {

                audiosource.clip = femalesounds[1];
                audiosource.Play();
            }
            else
            {
                audiosource.clip = malesounds[1];
                audiosource.Play();
            }
                
                Invoke("laughlittle", 1);
            secondclip = true;
        }
        
        if (RCC_CarControllerV3.damagevalue > 0.45f && RCC_CarControllerV3.damagevalue < 0.6f && audiosource.isPlaying == false && thirdclip == false)
        { 
            if (femalepass)
            {

                audiosource.clip = femalesounds[2];
                audiosource.Play();
            }
            else
            {
                audiosource.clip = malesounds[2];
                audiosource.Play();
            }
                
                Invoke("laughlittle", 1);
            thirdclip = true;
        }
        if (RCC_CarControllerV3.damagevalue > 0.6f && RCC_CarControllerV3.damagevalue < 0.75f && audiosource.isPlaying == false  && fourthclip == false)
        {
            if (femalepass)
            {

                audiosource.clip = femalesounds[3];
                audiosource.Play();
            }
            else
            {
                audiosource.clip = malesounds[3];
                audiosource.Play();
            }
                
                Invoke("laughlittle", 1);
            fourthclip = true;
        }
        if (RCC_CarControllerV3.damagevalue > 0.75f && RCC_CarControllerV3.damagevalue < 0.9f && audiosource.isPlaying == false && fifthclip == false)
        {
            if (femalepass)
            {

                audiosource.clip = femalesounds[4];
                audiosource.Play();
            }
            else
            {
                audiosource.clip = malesounds[4];
                audiosource.Play();
            }
                
                Invoke("laughlittle", 1);
            fifthclip = true;
        }
        if (RCC_CarControllerV3.damagevalue > 0.9f && RCC_CarControllerV3.damagevalue < 1f && audiosource.isPlaying == false && sixclip == false)
        {
            if (femalepass)
            {

                audiosource.clip = femalesounds[5];
                audiosource.Play();
            }
            else
            {
                audiosource.clip = malesounds[5];
                audiosource.Play();
            }
                
                Invoke("laughlittle", 1);
            sixclip = true;
        }
        // At 1 or more, the seventh clip plays first; on a later silent frame the scream is queued
        // once through doshout.
        if (RCC_CarControllerV3.damagevalue >=1 && audiosource.isPlaying == false)
        {
            if (sevenclip == false)
            {
                if (femalepass)
                {

                    audiosource.clip = femalesounds[6];
                    audiosource.Play();
                }
                else
                {
                    audiosource.clip = malesounds[6];
                    audiosource.Play();
                }
                    
                    Invoke("laughlittle", 1);
                sevenclip = true;

            }
            else
            {
                if (doshout == false)
                {
                    doshout = true;

                    if (femalepass)
                    {

                        audiosource.clip = femalescream;
                    }
                    else
                    {
                        audiosource.clip = malescream;
                    }
                    if (audiosource.isPlaying == false)
                    {
                        audiosource.Play();
                    }
                }


            }



        }
        // Values above 1 are clamped because Image.fillAmount expects 0 to 1.
        if (RCC_CarControllerV3.damagevalue > 1)
        {
            scaremeter.fillAmount = 1;

        }
        else
        {
            scaremeter.fillAmount = RCC_CarControllerV3.damagevalue;

        }


    }
    public void shout()
    {
        

    }
    /// <summary>
    /// This is the only method that sets doshout back to false, which re-arms the final scream.
    /// </summary>
    public void doshoutdisable()
    {
        doshout = false;
    }
    /// <summary>
    /// Clears the jump latch and picks laugh or laugh2 with equal odds: RandomRange(0, 10) returns
    /// 0 to 9, so 0 to 4 choose laugh and 5 to 9 choose laugh2.
    /// </summary>
    public void laughlittle()
        
    {
        jumpreached = false;
        int randomnumber = Random.RandomRange(0, 10);
        if(randomnumber < 5)
        {
            laughaudiosource.clip = laugh;
        }
        else
        {
            laughaudiosource.clip = laugh2;
        }


        if(laughaudiosource.isPlaying == false)
        {
            laughaudiosource.Play();
        }
    }


}
