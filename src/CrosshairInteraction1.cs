/*
 * On a left click, casts a ray from the main camera through the mouse position and, if it strikes
 * something within 0.5 world units, canRotate routes the hit by tag to one of three rotation
 * coroutines or sets palancaClick. Each coroutine turns the struck transform by a fixed step over
 * half a second while its matching sound plays, then snaps to the exact end rotation. The shared
 * rotating flag stops any new puzzle turn from starting until the current one finishes. The cursor
 * is locked at start, which holds it at the centre of the view, so the ray follows the crosshair.
 */
using System.Collections;
using UnityEngine;

public class CrosshairInteraction1 : MonoBehaviour
{
    public bool pzl32, shape1, shape2,shape3;

    /// <summary>
    /// Set true for the whole turn by any of the three coroutines and checked by canRotate, so
    /// clicks on Puzzle tags during a turn are ignored.
    /// </summary>
    private bool rotating;

    public bool palancaClick;
    
    public AudioSource pzl3;
    public AudioSource pzl2;
    public AudioSource pzl1;

    void Start()
    {
        Cursor.lockState = CursorLockMode.Locked;     
    }

    // Update is called once per frame
    void Update()
    {
        
        if(Input.GetMouseButtonDown(0))
        { 
            RaycastHit hit;
            if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit,0.5f))
                 {
                    canRotate(hit);
                    Debug.Log(hit);  
                 }
                                            
        }
        
    }
   
     /// <summary>
     /// A GameObject has exactly one tag, so at most one of these separate ifs runs per click; the
     /// pal11 branch does not check rotating.
     /// </summary>
     private void canRotate(RaycastHit hit) {
        if (hit.transform.gameObject.CompareTag("Puzzle1") && !rotating) {
            pzl1.Play();
            StartCoroutine(RotatePath(0.5f, hit));
            
        }
        if (hit.transform.gameObject.CompareTag("Puzzle2") && !rotating) {
            pzl2.Play();
            StartCoroutine(RotateTotem(0.5f, hit));
            
        }
        if (hit.transform.gameObject.CompareTag("Puzzle3") && !rotating) {
            
            pzl3.Play();
            StartCoroutine(RotateShapes(0.5f, hit));
            
        }
        if (hit.transform.gameObject.CompareTag("pal11")) {
            
            palancaClick = true;
        }
    
    
    }
    IEnumerator RotateTotem(float duration,RaycastHit hit)
    {
        rotating = true;
        float timeElapsed = 0;

        Quaternion startRotation = hit.transform.rotation;
        // Multiplying on the right turns about the object's own Z axis, so each click advances one
        // 60° step and six clicks bring it back to the start.
        Quaternion endRotation = hit.transform.rotation * Quaternion.Euler(0, 0, 60f);

        while (timeElapsed < duration)
        {
            // Slerp clamps the fraction to 0..1; with duration 0.5, after 0.25 s the fraction is
            // 0.5 and the object is halfway through the step.
            hit.transform.rotation= Quaternion.Slerp(startRotation, endRotation, timeElapsed / duration);
            timeElapsed += Time.deltaTime;
            yield return null;
        
        }
        
        pzl2.Stop();

        Debug.Log(hit.transform.eulerAngles);

        // The last loop frame's fraction stays below 1, so this snap closes the remaining gap and
        // keeps repeated steps from drifting.
        hit.transform.rotation = endRotation;
        
        
        rotating = false;
    }
    IEnumerator RotateShapes(float duration,RaycastHit hit)
    {
        rotating = true;
        float timeElapsed = 0;

        Quaternion startRotation = hit.transform.rotation;
        // 45° about local Z, so eight clicks make a full turn.
        Quaternion endRotation = hit.transform.rotation * Quaternion.Euler(0, 0,  45f);

        while (timeElapsed < duration)
        {
            hit.transform.rotation= Quaternion.Slerp(startRotation, endRotation, timeElapsed / duration);
            timeElapsed += Time.deltaTime;
            yield return null;
        
        }
        Debug.Log(hit.transform.eulerAngles);
        hit.transform.rotation = endRotation;
        
        
        rotating = false;
        pzl3.Stop();
    }
      IEnumerator RotatePath(float duration,RaycastHit hit)
    {
        rotating = true;
        float timeElapsed = 0;

        Quaternion startRotation = hit.transform.rotation;
        // 90° about local Y, so four clicks make a full turn.
        Quaternion endRotation = hit.transform.rotation * Quaternion.Euler(0,  90f,0);

        while (timeElapsed < duration)
        {
            hit.transform.rotation= Quaternion.Slerp(startRotation, endRotation, timeElapsed / duration);
            timeElapsed += Time.deltaTime;
            yield return null;
        
        }
       
        hit.transform.rotation = endRotation;
        
        rotating = false;
        pzl1.Stop();
    }

}
