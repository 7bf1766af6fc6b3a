using UnityEngine;

public class Puzzle1Lvl2Solved : MonoBehaviour
{

    public bool p0;
    public bool p1;
    public bool p2;
    public bool p3;
    public bool p4;
    public bool p5;
    public bool p6;
    public bool p7;
    public bool pzl1lvl2;
    public GameObject pal0;
    public GameObject pal1;
    public GameObject pal2;
    public GameObject pal3;
    public GameObject pal4;
    public GameObject pal5;
    public GameObject pal6;
    public GameObject pal7;

    public Animator animator;
    public AudioSource soPlatform1;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        checkpuzzle1lvl2();
    }

    private void checkpuzzle1lvl2()
    {
        // localEulerAngles.y is always in the range 0 to 360. This window accepts values strictly
        // between 120 and 140.
        if (pal0.transform.localEulerAngles.y > 120 && pal0.transform.localEulerAngles.y < 140)
        {
            p0 = true;
            Debug.Log("0");
        }
        else
        {
            p0 = false;
        }

        // The levers set the other way are read in the window around 310, strictly between 300
        // and 320, so a reading like 309.99 counts too.
        if (pal1.transform.localEulerAngles.y > 300 && pal1.transform.localEulerAngles.y < 320)
        {
            p1 = true;
        }
        else
        {
            p1 = false;
        }

        if (pal2.transform.localEulerAngles.y > 300 && pal2.transform.localEulerAngles.y < 320)
        {
            p2 = true;
        }
        else
        {
            p2 = false;
        }

        if (pal3.transform.localEulerAngles.y > 120 && pal3.transform.localEulerAngles.y < 140)
        {
            p3 = true;
        }
        else
        {
            p3 = false;
        }

        if (pal4.transform.localEulerAngles.y > 300 && pal4.transform.localEulerAngles.y < 320)
        {
            p4 = true;
        }
        else
        {
            p4 = false;
        }

        if (pal5.transform.localEulerAngles.y > 120 && pal5.transform.localEulerAngles.y < 140)
        {
            p5 = true;
        }
        else
        {
            p5 = false;
        }

        if (pal6.transform.localEulerAngles.y > 120 && pal6.transform.localEulerAngles.y < 140)
        {
            p6 = true;
        }
        else
        {
            p6 = false;
        }

        if (pal7.transform.localEulerAngles.y > 120 && pal7.transform.localEulerAngles.y < 140)
        {
            p7 = true;
        }
        else
        {
            p7 = false;
        }

        
        // All eight levers must match in the same frame. pzl1lvl2 is never set back to false here,
        // so the platform animation and sound start once, on the frame it is first solved.
        if (pzl1lvl2 == false && p0 == true && p1 == true && p2 == true && p3 == true && p4 == true && p5 == true && p6 == true && p7 == true)
        {
            pzl1lvl2 = true;
            animator.Play("platform1");

            soPlatform1.Play();
        }
    }
}
