/*
 * Drives an intro camera along a chain of waypoints: Update eases the transform toward a target
 * point chosen by astate, and timed or outside calls switch that state. Start snaps to point1,
 * hides the drift cars and the menu, and schedules firstmove two seconds later. firstmove shows
 * the menu and cars and, unless playclick has set clicked, schedules secondmove. The static ncm
 * lets other scripts reach the instance.
 */
using UnityEngine;

public class NewCameraMovement : MonoBehaviour
{
    public GameObject Menu;
    public GameObject point1;
    public GameObject point2;
    public GameObject point3;
    public GameObject point4;
    public GameObject point5;
    public GameObject driftcar1, driftcar2;
    public float speed;
    public bool clicked;
    public enum animstate{ move1,move2,move3,move4}
    animstate astate;
    /// <summary>
    /// Assigned in Start, so it stays null until this component's Start has run.
    /// </summary>
    public static NewCameraMovement ncm;

    // Start is called before the first frame update
    void Start()
    {
        ncm = this;
        driftcar1.SetActive(false);
        driftcar2.SetActive(false);
        Menu.SetActive(false);
        transform.position = point1.transform.position;
        transform.rotation = point1.transform.rotation;
        astate = animstate.move1;
        Invoke("firstmove", 2f);
        
    }
    private void Update()
    {
        if(astate == animstate.move1)
        {
            transform.rotation = point1.transform.rotation;
            // Lerp with speed * deltaTime closes a fixed fraction of the remaining gap each frame,
            // so the camera slows near the point and never lands on it exactly. With speed 2 at 60
            // fps, about 3.3% of the gap closes per frame.
            transform.position = Vector3.Lerp(transform.position, point2.transform.position, speed * Time.deltaTime);
        }
        
        if (astate == animstate.move2)
        {
            Menu.SetActive(true);
            transform.position = Vector3.Lerp(transform.position, point3.transform.position, speed * Time.deltaTime);
            transform.rotation = Quaternion.Lerp(transform.rotation, point3.transform.rotation, speed * Time.deltaTime);
        }
        if (astate == animstate.move3)
        {
            // Dividing speed by 100 makes this leg a hundred times slower than the others.
            transform.position = Vector3.Lerp(transform.position, point4.transform.position, speed/100 * Time.deltaTime);
        }
        if (astate == animstate.move4)
        {
            transform.position = Vector3.Lerp(transform.position, point5.transform.position, speed * Time.deltaTime);
            transform.rotation = Quaternion.Lerp(transform.rotation, point5.transform.rotation, speed * Time.deltaTime);
        }
    }

    public void firstmove()
    {
        astate = animstate.move2;
        // If playclick ran within the last three seconds, no secondmove is queued and the camera
        // stays in move2.
        if (clicked == false)
        {
            Invoke("secondmove", 2f);
        }
        driftcar1.SetActive(true);
        driftcar2.SetActive(true);

    }
    public void secondmove()
    {
        if (clicked == false)
        {
            astate = animstate.move3;
        }

    }
    public void thirdmove()
    {
        astate = animstate.move4;
    }
    public void fourthmove()
    {
        astate = animstate.move2;
    }

    public void playclick()
    {
        clicked = true;
        Invoke("resetclick", 3f);
    }
    public void resetclick()
    {
        clicked = false;
    }
}
