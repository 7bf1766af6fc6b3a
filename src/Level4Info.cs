/*
 * Shows an info panel each time the player enters this trigger. On entry from an object tagged
 * "Player", it hides canvas2 and re-enables the panel. It restarts the fade sequence, plays the
 * "puzzle_appear" animation and plays the wall sound. Leaving the trigger re-arms it, so the next
 * entry does all of this again. The sequence waits one second, fades in over about a second, holds
 * eight seconds, then hides the panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Level4Info : MonoBehaviour
{
    public CanvasGroup myUIGroup1;
    public Canvas myCanvas1;
    public Canvas canvas2;
    public AudioSource wall;
    /// <summary>
    /// Keeps a second entry from replaying the sequence while the player is still inside.
    /// OnTriggerExit clears it.
    /// </summary>
    private bool hasplayed;

    public bool fadeIn;
    public bool fadeOut;
    public bool loaded;
    void Update()
    {
    }
    private void OnTriggerEnter(Collider collision)
    {
        // Only objects tagged "Player" count; other colliders entering or leaving are ignored.
        if(collision.gameObject.tag == "Player")
        {
            if(hasplayed == false)
            {
                canvas2.enabled = false;
                // A new entry shows the panel again and ends a sequence still running, so the old
                // hide cannot cut the new one short.
                myCanvas1.enabled = true;
                // StopAllCoroutines also stops a FadeInUi that is running nested in the old
                // sequence, because both were started on this component.
                StopAllCoroutines();
                StartCoroutine(MakeSequence());
                puzzleGo.Play("puzzle_appear");
                wall.Play();
                hasplayed = true;
            }
        }             
    }

    private void OnTriggerExit(Collider collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            if(hasplayed == true)
            {
                // Clearing the flag on exit is what lets the next entry show the panel and play
                // the sound again.
                hasplayed = false;
            }
            
        }
    }
    /// <summary>
    /// Animator whose "puzzle_appear" state is played on each qualifying entry.
    /// </summary>
    public Animator puzzleGo;

    IEnumerator MakeSequence()
    {
        yield return new WaitForSeconds(1f);
        yield return StartCoroutine(FadeInUi(1.0f));
        // With this hold, the panel closes about ten seconds after entry, unless a new entry
        // restarts the sequence first.
        yield return new WaitForSeconds(8f);
        yield return StartCoroutine(FadeOutUi());
    }

    IEnumerator FadeInUi(float duration)
    {
        // If a new entry cuts a fade short, the next fade continues from the alpha that was
        // reached, not from 0.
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
        // Hides the panel instantly and resets alpha to 0. A later entry enables the canvas again
        // before fading it in.
        myCanvas1.enabled = false;
        myUIGroup1.alpha = 0;

        yield return null;
    }
}
