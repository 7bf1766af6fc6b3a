/*
 * Shows the level-three intro panel once when the scene loads. Awake arms a flag, and the first
 * Update starts a coroutine and clears it. The coroutine waits one second, fades the canvas group
 * in over about a second, holds it five seconds, then hides the canvas.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Level3Intro : MonoBehaviour
{
    public CanvasGroup myUIGroup1;
    public Canvas myCanvas1;
    public bool fadeIn;
    public bool fadeOut;
    public bool loaded;

    private void Awake()
    {
        // The first Update starts the sequence and clears the flag, so the intro shows once.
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
        // The whole sequence lasts about seven seconds of scaled time before the panel is hidden.
        yield return new WaitForSeconds(1f);
        yield return StartCoroutine(FadeInUi(1.0f));
        yield return new WaitForSeconds(5f);
        yield return StartCoroutine(FadeOutUi());
    }

    IEnumerator FadeInUi(float duration)
    {
        // t tracks elapsed time, and alpha grows by the same deltaTime each frame. From 0 with
        // duration 1, alpha reaches about 1 as t reaches 1.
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
        // Disables the canvas at once and puts alpha back to 0.
        myCanvas1.enabled = false;
        myUIGroup1.alpha = 0;

        yield return null;
    }
}
