/*
 * Drives the level-one lever. While all three puzzle flags are true in the same frame, the lever's
 * appear animation plays and palancaApp is set. If the CrosshairInteraction1 component also
 * reports palancaClick, the lever animation and its sound play once, and palancaOk becomes true.
 */
using UnityEngine;

public class Palanca1 : MonoBehaviour
{
    public Animator animator1;
    public Animator animator2;
    public Puzzle1Solved script1;
    public Puzzle2Solved script2;
    public Puzzle3Solved script3;
    public CrosshairInteraction1 script4;
    public AudioSource sopalanca;

    public bool palancaApp;
    public bool palancaOk;
    private bool hasplayed;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if(script1.pzl11 == true && script2.pzl12 == true && script3.pzl13 == true)
        {
            animator1.Play("appear_palanca");
            // palancaApp is set just before it is tested, so inside this block the inner test
            // depends only on palancaClick.
            palancaApp = true;

            if (palancaApp == true && script4.palancaClick == true)
            {
                 // hasplayed and palancaOk stay true even if a puzzle later comes undone, so the
                 // lever pull happens once.
                 if(hasplayed == false)
                {
                    animator2.Play("palanca_lvl1");
                    palancaOk = true;
                    sopalanca.Play();
                    hasplayed = true;
                }
            }
        }
    }
}
