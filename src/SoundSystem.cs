/*
 * Stores the music and sound settings in PlayerPrefs as MusicGame and SoundGame, with 1 for on and
 * 0 for off. Awake writes 1 for any missing key, Start applies the stored values, and the button
 * methods change and save them. Music is muted through the BGM AudioSource volume, while sound is
 * muted by deactivating the AllSounds object.
 */
using UnityEngine;

public class SoundSystem : MonoBehaviour
{
    public GameObject Soundsystem;
    /// <summary>
    /// Each On/Off pair is shown the opposite way round: when music is on, MusicOnslider is hidden
    /// and MusicOffSlider is shown, so the visible control always switches to the other state.
    /// </summary>
    public GameObject MusicOnslider,MusicOffSlider,SoundOnSlider,SoundoffSlider,BGM,AllSounds;
    private void Awake()
    {
        // Defaults are written in Awake so they exist before any Start reads them, including this
        // component's own.
        if (!PlayerPrefs.HasKey("MusicGame"))
            PlayerPrefs.SetInt("MusicGame", 1);
        if (!PlayerPrefs.HasKey("SoundGame"))
            PlayerPrefs.SetInt("SoundGame", 1);
    }
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("MusicGame") == 1)
        {
            BGM.GetComponent<AudioSource>().volume = 1;
            MusicOnslider.SetActive(false);
            MusicOffSlider.SetActive(true);

        }
        else
        {
            BGM.GetComponent<AudioSource>().volume = 0;
            MusicOnslider.SetActive(true);
            MusicOffSlider.SetActive(false);
            
        }
        if (PlayerPrefs.GetInt("SoundGame") == 1)
        {
            AllSounds.SetActive(true);
            SoundOnSlider.SetActive(false);
            SoundoffSlider.SetActive(true);
        }
        else
        {
            AllSounds.SetActive(false);
            SoundOnSlider.SetActive(true);
            SoundoffSlider.SetActive(false);
        }

    }
    public void MusicOn()
    {
        MusicOnslider.SetActive(false);
        MusicOffSlider.SetActive(true);
        PlayerPrefs.SetInt("MusicGame", 1);
        BGM.GetComponent<AudioSource>().volume = 1;

    }
    public void MusicOff()
    {
        MusicOnslider.SetActive(true);
        MusicOffSlider.SetActive(false);
        PlayerPrefs.SetInt("MusicGame",0);
        BGM.GetComponent<AudioSource>().volume = 0;

    }
    public void SoundOn()
    {
        SoundOnSlider.SetActive(false);
        SoundoffSlider.SetActive(true);
        PlayerPrefs.SetInt("SoundGame", 1);
        AllSounds.SetActive(true);
    }
    public void SoundOff()
    {
        SoundOnSlider.SetActive(true);
        SoundoffSlider.SetActive(false);
        PlayerPrefs.SetInt("SoundGame",0);
        AllSounds.SetActive(false);
    }
    public void SoundClose()
    {
        Soundsystem.SetActive(false);
    }
    public void settingson()
    {
        Soundsystem.SetActive(true);
    }
}
