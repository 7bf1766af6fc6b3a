/*
 * Checks every frame whether the three totem bases of the second level-one puzzle face the right
 * way. Each base counts when its world-space y rotation is strictly between 50 and 70 degrees.
 * pzl12 is true only while all three count in the same frame.
 */
using UnityEngine;

public class Puzzle2Solved : MonoBehaviour
{
    public bool tot2;
    public bool tot3;
    public bool tot4;
    public bool pzl12;

    public GameObject totem_base2;
    public GameObject totem_base3;
    public GameObject totem_base4;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        checkpuzzle2lvl1();
    }
    private void checkpuzzle2lvl1()
    {
        // Both bounds are exclusive: 60 counts, but exactly 50 or 70 does not. World eulerAngles
        // are used, so the parent's rotation affects the reading.
        if (totem_base2.transform.eulerAngles.y > 50 && totem_base2.transform.eulerAngles.y < 70)
        {
            tot2 = true;
        }
        else
        {
            tot2 = false;
        }

        if (totem_base3.transform.eulerAngles.y > 50 && totem_base3.transform.eulerAngles.y < 70)
        {
            tot3 = true;
        }
        else
        {
            tot3 = false;
        }
        if (totem_base4.transform.eulerAngles.y > 50 && totem_base4.transform.eulerAngles.y < 70)
        {
            tot4 = true;
        }
        else
        {
            tot4 = false;
        }
        // pzl12 is recomputed every call and drops to false as soon as any base leaves its window.
        if (tot2 == true && tot3 == true && tot4 == true)
        {
            pzl12 = true;
            Debug.Log("true2");
        }
        else
        {
            pzl12 = false;
        }
    }
}
