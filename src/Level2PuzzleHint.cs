/*
 * Shows a puzzle hint once, after the CrosshairInteraction2 component reports base_1_shape_1 as
 * true. OnClick runs every frame from Update. On the first qualifying frame it hides canvas2, and
 * also canvas3 if it is showing. It then starts a coroutine that waits one second, fades the hint
 * in over about a second, holds it five seconds and hides it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Level2PuzzleHint : MonoBehaviour
{
    public CanvasGroup myUIGroup1;
    public Canvas myCanvas1;
    public Canvas canvas2;
    public Canvas canvas3;
    public bool fadeIn;
    public bool fadeOut;
    /// <summary>
    /// False until the hint starts, then true for the rest of this component's life, so the hint
    /// appears only once.
    /// </summary>
    public bool loaded;

    public CrosshairInteraction2 script;

    void Update()
    {
        OnClick();
    }

    void OnClick()
    {
        // The hint is keyed to the first shape on the first base being placed, as reported by
        // CrosshairInteraction2.
        // It stays true once set; loaded keeps the hint from starting again on later frames.
        if(script.base_1_shape_1 == true && loaded == false)
        {
            canvas2.enabled = false;

            // canvas3 is only switched off when it is currently enabled. If it is already hidden,
            // it is left as it is.
            if (canvas3.enabled == true)
            {
                canvas3.enabled = false;
            }

            StartCoroutine(MakeSequence());
            loaded = true;
        }
    }
    IEnumerator MakeSequence()
    {
        yield return new WaitForSeconds(1f);
        yield return StartCoroutine(FadeInUi(1.0f));
        // The hint disappears about seven seconds after the trigger: a 1 s wait, about 1 s of
        // fading and a 5 s hold.
        yield return new WaitForSeconds(5f);
        yield return StartCoroutine(FadeOutUi());
    }

    IEnumerator FadeInUi(float duration)
    {
        // Alpha rises by deltaTime per frame while it is below 1. The loop stops once t reaches
        // duration, even if alpha is short of 1.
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
        // The hint is removed at once rather than faded out.
        myCanvas1.enabled = false;
        myUIGroup1.alpha = 0;

        yield return null;
    }
}
