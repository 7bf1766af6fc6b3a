/*
 * Shows an info panel once, after the button flag on the CrosshairInteraction2 component turns
 * true. Update calls OnClick every frame, and OnClick polls that flag. On the first frame it is
 * set, OnClick hides canvas2 and starts a coroutine. The coroutine waits one second, fades the
 * panel in over about a second, holds it eight seconds, then hides it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Level2Info : MonoBehaviour
{
    public CanvasGroup myUIGroup1;
    public Canvas myCanvas1;
    public Canvas canvas2;
    public bool fadeIn;
    public bool fadeOut;
    /// <summary>
    /// Starts false and is set to true once the sequence begins. Nothing here resets it.
    /// </summary>
    public bool loaded;

    public CrosshairInteraction2 script;

    void Update()
    {
        OnClick();
    }

    void OnClick()
    {
        // The button flag stays true once set, so the sequence is started on the first frame that
        // sees it, and loaded keeps it from starting again.
        if(script.button == true && loaded == false)
        {
            // canvas2 is hidden at the trigger, so it is not shown together with the info panel.
            canvas2.enabled = false;
            StartCoroutine(MakeSequence());
            loaded = true;
        }
    }
    IEnumerator MakeSequence()
    {
        yield return new WaitForSeconds(1f);
        yield return StartCoroutine(FadeInUi(1.0f));
        // The panel stays fully shown for eight seconds, so it closes about ten seconds after the
        // trigger.
        yield return new WaitForSeconds(8f);
        yield return StartCoroutine(FadeOutUi());
    }

    IEnumerator FadeInUi(float duration)
    {
        // Alpha climbs by deltaTime each frame until it reaches 1 or until t passes duration. With
        // duration 1, the fade takes about one second.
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
        // Disables the canvas outright and zeroes alpha. There is no gradual fade-out.
        myCanvas1.enabled = false;
        myUIGroup1.alpha = 0;

        yield return null;
    }
}
