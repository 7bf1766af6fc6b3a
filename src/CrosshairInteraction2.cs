/*
 * Handles left clicks on a second set of puzzle pieces. A ray from the main camera that hits
 * something within 0.5 units reaches canRotate, which goes by tag and, for ShapeOK, by object
 * name. Depending on the hit it fires light and glow animator triggers, plays sounds, or sets
 * public flags; InputField polls pzl2_pzl to open its answer panel. At Start every object tagged
 * palanca_pzl1 is wrapped in npalancas with isUp false, and Palancas flips one lever per click
 * between two rotations, recording its direction. Solving base_3_shape_3 runs MakeSequence, which
 * fades myUIGroup in, holds it, then hides it.
 */
using System.Collections;
using UnityEngine;

public class CrosshairInteraction2 : MonoBehaviour
{
    /// <summary>
    /// None of these flags is set back to false in this class; once a branch has set one, it stays
    /// true.
    /// </summary>
    public bool pzl32_pal,pzl12,pzl22,pzl32, palanca12,text,pzl2_pzl;


    public Animator RedLightAnimator; // Animador luz roja
    public Animator GreenLightAnimator;// Animador luz verde
    public Animator BlueLightAnimator;// Animador luz azul

    public Animator RedGlowAnimator; // Animador brillo roja
    public Animator GreenGlowAnimator;// Animador brillo verde
    public Animator BlueGlowAnimator;// Animador brillo azul

    public Animator lvl1;
    public Animator lvl2;
    public Animator Pal0;

    public AudioSource Button;
    public AudioSource LightSound1;
    public AudioSource LightSound2;
    public AudioSource LightSound3;


    public AudioSource pzl1so;
    public AudioSource pzl2so;
    public AudioSource pzl3so;

    public AudioSource palanca;

    public bool button = false;

    public bool base_1_shape_1;

    public CanvasGroup myUIGroup;
    public Canvas myCanvas;

    public bool fadeIn;
    public bool fadeOut;


    /// <summary>
    /// Pairs a lever object with its current direction; Palancas reads isUp to pick the turn and
    /// flips it once the turn ends.
    /// </summary>
    public class PalancaObject 
    {
        public GameObject nameObject;
        public bool isUp;

        public PalancaObject(GameObject nameObjectt, bool isUpp)
        {
            nameObject = nameObjectt;
            isUp = isUpp;
        }
    }
     
    /// <summary>
    /// npalancas[i] wraps Pala[i], in the order FindGameObjectsWithTag returned them.
    /// </summary>
    PalancaObject[] npalancas;
    GameObject[] Pala;

    bool rotating=false;
    
    /// <summary>
    /// FadeInUi raises the alpha only while fadeIn is true, so ShowUI must set it before a fade can
    /// show anything.
    /// </summary>
    public void ShowUI()
    {
        fadeIn=true;
    }
    public void HideUI()
    {
       
        fadeOut = true;
    }
    void Start()
    {
        Cursor.lockState = CursorLockMode.Locked;
        // FindGameObjectsWithTag returns only active objects, so a lever that is inactive at Start
        // gets no entry and never matches in Palancas.
        Pala = GameObject.FindGameObjectsWithTag("palanca_pzl1");
        
        npalancas = new PalancaObject[Pala.Length]; // Create palancas (cubes your crosshair interacts with)
        
        for (int i = 0; i < Pala.Length; i++)
        {
            npalancas[i] = new PalancaObject(Pala[i], false); // Sets those palancas to target the correct object in array at the start of the game
        }
        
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
                 }
                                            
        }

    }
    /// <summary>
    /// The else-if chain runs at most one branch per click. The palanca_pzl1 check after it is a
    /// separate if, which can only match when the chain did not, since an object has a single tag.
    /// </summary>
    private void canRotate(RaycastHit hit) {
        if (hit.transform.gameObject.CompareTag("palanca_pzl3")) {
            pzl32_pal=true;
        
        }
        else if (hit.transform.gameObject.CompareTag("Shape1")) {

           RedLightAnimator.SetTrigger("Show");
           RedGlowAnimator.SetTrigger("Show");

            Button.Play();
            LightSound1.Play();
             

             // Records that at least one shape light has been pressed; it only ever goes from
             // false to true.
             if(button==false)
            {
                button = true;
            }
                
            
        }
        else if (hit.transform.gameObject.CompareTag("Shape2")) {
             GreenLightAnimator.SetTrigger("Show");
              GreenGlowAnimator.SetTrigger("Show");
           Button.Play();
           LightSound2.Play();

            if(button==false)
            {
                button = true;
            }
        }
        else if (hit.transform.gameObject.CompareTag("Shape3")) {

            BlueLightAnimator.SetTrigger("Show");
            
            BlueGlowAnimator.SetTrigger("Show");

            Button.Play();
            LightSound3.Play();

             if(button==false)
            {
                button = true;
            }
                
        }else if (hit.transform.gameObject.CompareTag("Puzzle2")) {
            pzl2_pzl = true;
            
        }else if (hit.transform.gameObject.CompareTag("ShapeOK")) {

             
                
               
                // ShapeOK objects are told apart by exact GameObject name, so a renamed object
                // matches none of these branches.
                if(hit.transform.gameObject.name == "base_1_shape_1")
                {
                     pzl12 = true;
                        lvl1.Play("pzl1_lvl2");
                        pzl1so.Play();

                    if(base_1_shape_1 == false)
                    {
                        base_1_shape_1 = true;
                    }

                }
                else if(hit.transform.gameObject.name == "base_2_shape_2")
                {
                     pzl22 = true;
                        lvl2.Play("pzl2_lvl2");
                        pzl2so.Play();

                }
                else if(hit.transform.gameObject.name == "base_3_shape_3")
                {
                    pzl32 = true;
                        pzl3so.Play();
                        // Set before MakeSequence starts, because FadeInUi does nothing while
                        // fadeIn is false.
                        fadeIn=true;
                        Debug.Log("1");
                        StartCoroutine(MakeSequence());
                }
            
        }

        // rotation 
        if (hit.transform.gameObject.CompareTag("palanca_pzl1") && !rotating) {
           
           palanca.Play();
            StartCoroutine(Palancas(0.5f, hit));
            
        }
    
    
    }
    /// <summary>
    /// Both targets come from the rotation at the click: up is -60° and down is +60° about local Y,
    /// so an up click followed by a down click returns the lever to where it began.
    /// </summary>
    IEnumerator Palancas(float duration,RaycastHit hit){
         rotating = true;
         float timeElapsed = 0;

    Quaternion startRotation = hit.transform.rotation;
    Quaternion endRotationgodown = hit.transform.rotation * Quaternion.Euler(0, 60f,0);
    Quaternion endRotationgoup = hit.transform.rotation * Quaternion.Euler(0, -60f,0);

        // Finds the entry for the clicked object; its isUp chooses the direction and is flipped
        // only after the turn completes.
        for (int i = 0; i < npalancas.Length; i++)
        {
            if (hit.transform.gameObject == npalancas[i].nameObject && npalancas[i].isUp == false)
            {
                while (timeElapsed < duration)
                {
                    hit.transform.rotation = Quaternion.Slerp(startRotation, endRotationgoup, timeElapsed / duration);
                    timeElapsed += Time.deltaTime;
                    yield return null;
        
                }
            // Snapping to the exact end keeps repeated flips from drifting; rotating is cleared
            // here, inside the matched branch.
            hit.transform.rotation = endRotationgoup;
            palanca.Stop();
            rotating = false;
            npalancas[i].isUp = true;
        }
        else if (hit.transform.gameObject == npalancas[i].nameObject && npalancas[i].isUp == true)
            {   
                while (timeElapsed < duration)
                {
                    hit.transform.rotation = Quaternion.Slerp(startRotation, endRotationgodown, timeElapsed / duration);
                    timeElapsed += Time.deltaTime;
                    yield return null;
        
                }
            hit.transform.rotation = endRotationgodown;
            palanca.Stop();
            rotating = false;
                npalancas[i].isUp = false;
            }
        }
    
    }
    /// <summary>
    /// Fades in for up to one second, holds for five seconds, then hides at once.
    /// </summary>
    IEnumerator MakeSequence() {
        yield return StartCoroutine(FadeInUi(1f));
        yield return new WaitForSeconds(5);
        yield return StartCoroutine(FadeOutUi());
    }
     /// <summary>
     /// The alpha rises by Time.deltaTime each frame, so starting from 0 it reaches 1 after about
     /// one second of frames. The loop also stops once duration has passed; reaching 1 clears
     /// fadeIn and sets fadeOut.
     /// </summary>
     IEnumerator FadeInUi(float duration)
    {
        float t = 0f;
        while(t<duration)
        {
            if(fadeIn==true && myUIGroup.alpha<1)
            {
                myUIGroup.alpha+=Time.deltaTime;

                if(myUIGroup.alpha>=1)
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
        // The hide is instant: alpha goes straight to 0 rather than fading.
        myUIGroup.alpha=0f;
        yield return null;
    }
    
}
