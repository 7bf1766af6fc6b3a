using UnityEngine;

public class Puzzle3Solved : MonoBehaviour
{
    public bool shext;
    public bool shinner;
    public bool pzl13;

    public GameObject shapeExt;
    public GameObject shapeInt;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        checkpuzzle3lvl1();
    }

    private void checkpuzzle3lvl1()
    {
        // && binds tighter than ||, so there are two windows 180 degrees apart: 170 to 190, or 350
        // to 10 across 0, which a reading in [0, 360) meets above 350 or below 10.
        if (shapeExt.transform.eulerAngles.z > 170 && shapeExt.transform.eulerAngles.z < 190 || shapeExt.transform.eulerAngles.z > 350 || shapeExt.transform.eulerAngles.z < 10)
        {
            shext = true;
            Debug.Log("Ext");
        }
        else
        {
            shext = false;
        }

        // The inner shape has two accepted windows 180° apart, 295 to 315 or 115 to 135, so either
        // facing counts.
        if (shapeInt.transform.eulerAngles.z > 295 && shapeInt.transform.eulerAngles.z < 315 || shapeInt.transform.eulerAngles.z > 115 && shapeInt.transform.eulerAngles.z < 135)
        {
            shinner = true;
            Debug.Log("in");
        }
        else
        {
            shinner = false;
        }
        if (shinner == true && shext == true)
        {
            pzl13 = true;
            Debug.Log("true3");
        }
        else
        {
            pzl13 = false;
        }
    }
}
