/*
 * Freezes the menu Animator when continuemenu runs, then five seconds later plays the horn once
 * and shows the menu.
 */
using UnityEngine;

public class MainMenuAnimation : MonoBehaviour
{
    public GameObject title;
    public GameObject Carsdisp;
    public GameObject menu;
    public AudioSource audiosource;
    public AudioClip horn;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void continuemenu()
    {
        GetComponent<Animator>().enabled = false;


        // Invoke finds MenuStart by its name, so renaming that method stops this delayed call.
        Invoke("MenuStart", 5f);
    }
    public void MenuStart()
    {
        audiosource.PlayOneShot(horn);
        menu.SetActive(true);

    }
}
