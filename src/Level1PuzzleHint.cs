/*
 * Shows a hint panel once, when exactly one of the three level-one puzzles reports solved. Update
 * polls the solved flags of the three solver components every frame. On the first match it hides
 * canvas2, sets myUIGroup3 to transparent and starts a coroutine. That coroutine waits one second,
 * fades myUIGroup1 in over about a second, holds it for twelve seconds, then hides myCanvas1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Level1PuzzleHint : MonoBehaviour
{
    /// <summary>
    /// The pzl flags read here are recomputed every frame by the solver components, so they can
    /// turn back to false if a piece is moved.
    /// </summary>
    public Puzzle1Solved script1;
    public Puzzle2Solved script2;
    public Puzzle3Solved script3;
    public CanvasGroup myUIGroup1;
    public Canvas myCanvas1;
    public bool fadeIn;
    public bool fadeOut;
    public Canvas canvas2;
    public Canvas canvas3;
    public CanvasGroup myUIGroup3;
    /// <summary>
    /// Latched to true when the hint starts and never cleared in this class. After that, Update
    /// returns at once, whatever the puzzle flags become.
    /// </summary>
    private bool hintStarted;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Each branch needs exactly one solved flag. With no puzzle, two puzzles or all three
        // solved, nothing here runs and the hint is not started. It is started once.
        if (hintStarted == true)
        {
            return;
        }
        if (script1.pzl11 == true && script2.pzl12 ==false && script3.pzl13 == false)
        {
            // The other panels are hidden before the hint fades in, so they do not stay on screen
            // under it.
            canvas2.enabled = false;
            myUIGroup3.alpha = 0;
            StartCoroutine(MakeSequence());
            hintStarted = true;
        }

        if (script1.pzl11 == false && script2.pzl12 == true && script3.pzl13 == false)
        {
            canvas2.enabled = false;
            myUIGroup3.alpha = 0;
            StartCoroutine(MakeSequence());
            hintStarted = true;
        }

        if (script1.pzl11 == false && script2.pzl12 == false && script3.pzl13 == true)
        {
            canvas2.enabled = false;
            myUIGroup3.alpha = 0;
            StartCoroutine(MakeSequence());
            hintStarted = true;
        }
    }
    IEnumerator MakeSequence()
    {
        yield return new WaitForSeconds(1f);
        yield return StartCoroutine(FadeInUi(1.0f));
        // With this twelve-second hold, the hint disappears about fourteen seconds after the
        // trigger: a 1 s wait, about 1 s of fading and the 12 s hold.
        yield return new WaitForSeconds(12f);
        yield return StartCoroutine(FadeOutUi());
    }

    IEnumerator FadeInUi(float duration)
    {
        // The loop ends when t reaches duration, even if alpha is still below 1. Each frame adds
        // deltaTime to alpha while it is below 1, so from 0 it reaches about 1 after one second.
        float t = 0.0f;
        while (t < duration)
        {
            fadeIn = true;

            if (fadeIn == true)
            {
                if (myUIGroup1.alpha < 1)
                {
                    myUIGroup1.alpha += Time.deltaTime;
                    if (myUIGroup1.alpha >= 1)
                    {
                        fadeIn = false;
                        fadeOut = true;
                    }
                }
            }

            yield return null;
            t += Time.deltaTime;
        }
    }

    IEnumerator FadeOutUi()
    {
        // This is an instant hide, not a fade. Alpha goes back to 0 as well.
        myCanvas1.enabled = false;
        myUIGroup1.alpha = 0;

        yield return null;
    }
}
