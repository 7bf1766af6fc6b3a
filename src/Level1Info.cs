/*
 * When the Player enters the trigger, hides the second canvas, enables the first and runs
 * MakeSequence. The sequence waits one second, fades myUIGroup1 in over about one second, holds
 * for eight seconds, then disables the canvas and resets its alpha.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level1Info : MonoBehaviour
{
    public CanvasGroup myUIGroup1;
    public Canvas myCanvas1;

    public bool fadeOut;

    public bool fadeIn;

    public bool loaded;

    public Canvas canvas2;
    public CanvasGroup myUIGroup2;

    void Update()
    {
       
       

    }
    void OnTriggerEnter(Collider collision)
    {
        // Only the Player tag counts; entering again shows the panel anew, ending a sequence still
        // running so its hide cannot cut the new one short.
        if(collision.gameObject.tag == "Player")
        {
            canvas2.enabled=false;
            myUIGroup2.alpha=0;
            myCanvas1.enabled=true;
            StopAllCoroutines();
        StartCoroutine(MakeSequence());

        }



    }

    IEnumerator MakeSequence() {
        
        



        yield return new WaitForSeconds(1f);
        yield return StartCoroutine(FadeInUi(1f));
        yield return new WaitForSeconds(8);
        yield return StartCoroutine(FadeOutUi());
    }
     IEnumerator FadeInUi(float duration)
    {
        float t = 0f;
        // fadeIn is forced true on every pass, so the alpha keeps rising until it reaches 1. On
        // re-entry while the alpha is already 1, the loop only lets the second pass.
        while(t<duration)
        {   fadeIn=true;
            if(fadeIn==true && myUIGroup1.alpha<1)
            {
                myUIGroup1.alpha+=Time.deltaTime;

                if(myUIGroup1.alpha>=1)
                {
                    fadeIn=false;
                    fadeOut=true;
                }

            }
        yield return null;
        t += Time.deltaTime;
        }
    }
     IEnumerator FadeOutUi()
    {
        // Resetting the alpha to 0 here makes the next fade-in start from fully transparent.
        myCanvas1.enabled=false;
        myUIGroup1.alpha=0;
       yield return null;
    }
}
