/*
 * Shows an intro panel once when the scene starts. Awake arms a flag, and the first Update starts
 * a coroutine and clears it. The coroutine waits one second, fades the canvas group in over about
 * a second, holds it for five seconds, then hides the canvas. Each step waits for the one before
 * it through nested yields.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Level1Intro : MonoBehaviour
{
    public CanvasGroup myUIGroup1;
    public Canvas myCanvas1;
    public bool fadeIn;
    public bool fadeOut;
    public bool loaded;

    private void Awake()
    {
        // Set once on wake; the first Update starts the sequence and clears it, so it runs once.
        loaded = true;
    }
    // Update is called once per frame
    void Update()
    {
        if (loaded == true)
        {
            StartCoroutine(MakeSequence());
            loaded = false;
        }
    }
    IEnumerator MakeSequence()
    {
        // WaitForSeconds runs on scaled time, so a changed Time.timeScale stretches or shrinks the
        // whole sequence.
        yield return new WaitForSeconds(1f);
        yield return StartCoroutine(FadeInUi(1.0f));
        yield return new WaitForSeconds(5f);
        yield return StartCoroutine(FadeOutUi());
    }

    IEnumerator FadeInUi(float duration)
    {
        // Alpha rises by the frame's deltaTime, so it gains about 1 per second. With duration 1
        // and a start at alpha 0, the panel is close to opaque when t reaches 1. At 60 fps that is
        // about 60 steps of about 0.017.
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
        // Hides the canvas at once rather than fading it. The alpha is reset to 0 so a later
        // fade-in would start from transparent.
        myCanvas1.enabled = false;
        myUIGroup1.alpha = 0;

        yield return null;
    }
}
