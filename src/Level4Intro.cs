/*
 * Shows the level-four intro panel once at scene start. Awake sets loaded, and the first Update
 * starts the sequence and clears loaded. The sequence waits one second, fades the panel in over
 * about a second, holds it for five seconds, then disables the canvas.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Level4Intro : MonoBehaviour
{
    public CanvasGroup myUIGroup1;
    public Canvas myCanvas1;
    public bool fadeIn;
    public bool fadeOut;
    public bool loaded;

    private void Awake()
    {
        // Update clears the flag once it starts the sequence, so the sequence runs once.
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
        // WaitForSeconds and the deltaTime used in the fade both follow Time.timeScale, so pausing
        // time also pauses the intro.
        yield return new WaitForSeconds(1f);
        yield return StartCoroutine(FadeInUi(1.0f));
        yield return new WaitForSeconds(5f);
        yield return StartCoroutine(FadeOutUi());
    }

    IEnumerator FadeInUi(float duration)
    {
        // Each frame adds deltaTime to alpha while it is below 1. At 60 fps, about 60 frames take
        // alpha from 0 to about 1, within the one-second duration.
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
        // The canvas is hidden at once. Alpha returns to 0 so the group is transparent if the
        // canvas is enabled again.
        myCanvas1.enabled = false;
        myUIGroup1.alpha = 0;

        yield return null;
    }
}
