/*
 * Casts a ray each frame along the object's local left axis. It draws the ray yellow up to the hit
 * point, or white for 1000 units on a miss, and logs hits on a collider named requiredname.
 */
using UnityEngine;

public class TestingRay : MonoBehaviour
{

    public string requiredname;
    public bool wheeltouch;
    // Update is called once per frame
    void Update()
    {
        RaycastHit hit;
        if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.left), out hit))
        {
            Debug.DrawRay(transform.position, transform.TransformDirection(Vector3.left) * hit.distance, Color.yellow);
            if (hit.collider.name == requiredname)
            {
                Debug.Log("Did Hit" + hit.collider.name);
            }

        }
        else
            Debug.DrawRay(transform.position, transform.TransformDirection(Vector3.left) * 1000, Color.white);
    }
}
