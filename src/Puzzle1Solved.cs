/*
 * Checks every frame whether the seven pieces of the first level-one puzzle are turned correctly.
 * For each piece it reads one local Euler angle (y, x or z, depending on the piece) and compares
 * it with one or two accepted angles. It stores a flag for each piece and sets pzl11 only while
 * all seven match at once. Other components read pzl11 every frame, so it goes back to false as
 * soon as any piece is moved off.
 */
using UnityEngine;

public class Puzzle1Solved : MonoBehaviour
{

    public bool cpiece_5;
    public bool cpiece_8;
    public bool cpiece_9;
    public bool cpiece_10;
    public bool cpiece_11;
    public bool cpiece_12;
    public bool cpiece_14;
    public bool pzl11;
    public GameObject piece_5;
    public GameObject piece_8;
    public GameObject piece_9;
    public GameObject piece_10;
    public GameObject piece_11;
    public GameObject piece_12;
    public GameObject piece_14;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        checkpuzzle1lvl1();
    }

    /// <summary>
    /// DeltaAngle gives the shortest signed difference, so readings across the 0/360 wrap compare
    /// correctly. For example, a reading of 359.8 against 0 gives a difference of 0.2, which is
    /// under 0.5 and counts.
    /// </summary>
    private static bool IsAt(float reading, float angle)
    {
        return Mathf.Abs(Mathf.DeltaAngle(reading, angle)) < 0.5f;
    }

    private void checkpuzzle1lvl1()
    {
        // Each reading counts within half a degree of its angle, either side, so one that settles
        // just off it (89.9999, or 359.9999 for 0) still counts. This piece counts as correct at
        // either 0 or 180, because both orientations are accepted.
        if (IsAt(piece_5.transform.localEulerAngles.y, 0)  || IsAt(piece_5.transform.localEulerAngles.y, 180))
        {
            cpiece_5 = true;
        }
        else
        {
            cpiece_5 = false;
        }

        if (IsAt(piece_8.transform.localEulerAngles.y, 90))
        {
            cpiece_8 = true;
        }
        else
        {
            cpiece_8 = false;
        }

        // This piece is tested on its x angle against two nearby values, and either one counts.
        if (IsAt(piece_9.transform.localEulerAngles.x, 270.0198f) || IsAt(piece_9.transform.localEulerAngles.x, 270))
        {
            cpiece_9 = true;
        }
        else
        {
            cpiece_9 = false;
        }

        if (IsAt(piece_10.transform.localEulerAngles.z, 90))
        {
            cpiece_10 = true;
        }
        else
        {
            cpiece_10 = false;
        }

        if (IsAt(piece_11.transform.localEulerAngles.z, 0))
        {
            cpiece_11 = true;
        }
        else
        {
            cpiece_11 = false;
        }

        if (IsAt(piece_12.transform.localEulerAngles.x, 90) || IsAt(piece_12.transform.localEulerAngles.x, 89.98022f))
        {
            cpiece_12 = true;
        }
        else
        {
            cpiece_12 = false;
        }

        if (IsAt(piece_14.transform.localEulerAngles.y, 0))
        {
            cpiece_14 = true;
        }
        else
        {
            cpiece_14 = false;
        }

        // pzl11 is rewritten on every call, so it is true only on frames where all seven pieces
        // match.
        if (cpiece_5 == true && cpiece_8 == true && cpiece_9 == true && cpiece_10 == true && cpiece_11 == true && cpiece_12 == true && cpiece_14 == true)
        {
            pzl11 = true;
            Debug.Log("true1");
        }
        else
        {
            pzl11 = false;
        }
    }
}
