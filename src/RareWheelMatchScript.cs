/*
 * Sets rare to true while a collider whose GameObject name exactly equals requiredname stays
 * inside this trigger, and back to false when that collider leaves.
 */
using UnityEngine;

public class RareWheelMatchScript : MonoBehaviour
{

    public string requiredname;
    public bool rare;
    public FrontWheelMatchScript fs;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerStay(Collider col)
    {
        if (col.name == requiredname)
        {
            rare = true;
            if (fs.front == true)
            {

            }
        }

    }
    private void OnTriggerExit(Collider col)
    {
        if (col.name == requiredname)
        {
            rare = false;
        }

    }
}
