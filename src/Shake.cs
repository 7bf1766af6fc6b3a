/*
 * Waits for script2 to report finished, then fires the platform animator's Show trigger. Once the
 * platform is below height 1, it plays a sound and shakes this object a single time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Shake : MonoBehaviour
{
    public bool start;
    public float duration = 0.1f;
    public AnimationCurve curve;
    public GameObject platform;
    public CrosshairInteraction2 script;
    public InputField script2;
    public bool animated;
    public AudioSource platform2;
    public Animator _platform;
    private void Update()
    {
        animate();
        // The start flag latches, so the sound and the shake run only once.
        if(animated == true && start == false && platform.transform.position.y < 1)
        {
            platform2.Play();
            StartCoroutine(Shaking());
            start = true;
        }
    }

    private void animate()
    {
        if(script2.finished == true)
        {
            animated = true;
            _platform.SetTrigger("Show");
        }
    }

    IEnumerator Shaking()
    {
        Vector3 startPosition = transform.position;

        float elapsedTime = 0f;

        while(elapsedTime < duration)
        {
            elapsedTime += Time.deltaTime;
            // Normalised time runs from 0 to 1; with duration 0.1 and a 0.02 s frame, the first
            // step samples the curve at 0.2.
            float strength = curve.Evaluate(elapsedTime / duration);
            transform.position = startPosition + Random.insideUnitSphere * strength;
            yield return null;
        }

        transform.position = startPosition;
    }
}
