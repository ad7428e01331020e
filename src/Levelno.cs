using UnityEngine;

public class Levelno : MonoBehaviour
{
    public int no;

    public GameObject levellock;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    void Update()
    {
        if (no <= PlayerPrefs.GetInt("HighestLevel"))
        {
            levellock.SetActive(false);
        }
        else
        {
            levellock.SetActive(true); 
        }
    }
}
