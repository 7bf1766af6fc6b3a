/*
 * A left click whose camera ray hits within 0.5 units goes to ActivateTube, which acts on the hit
 * object's name. button1 to button3 each show a tube, stop two smoke emitters, play a sound and
 * set a tube flag. column_ruined013 hides columnHolder, and a Code tag sets codeClick, which
 * InputFieldLvl3 polls to open its answer panel. tube4 has no button branch here; on the first
 * frame it is true, Update shows Tube4, plays its sound and stops two more emitters.
 */
using UnityEngine;

public class CrosshairInteraction3 : MonoBehaviour
{
    public GameObject Tube1;
    public GameObject Tube2;
    public GameObject Tube3;
    public GameObject Tube4;    
    public GameObject columnHolder;    
    public ParticleSystem smoke0;
    public ParticleSystem smoke1;
    public ParticleSystem smoke2;
    public ParticleSystem smoke3;
    public ParticleSystem smoke4;
    public ParticleSystem smoke5;
    public ParticleSystem smoke6;
    public ParticleSystem smoke7;
    /// <summary>
    /// codeClick is set by a Code click and cleared by InputFieldLvl3 when its panel is closed with
    /// Escape.
    /// </summary>
    public bool tube1,tube2,tube3,tube4,codeClick;

    /// <summary>
    /// Starts true and is cleared by the tube4 block, so that block runs only once.
    /// </summary>
    bool done=true;

    public Animator _animator;

    public AudioSource _tube1;
    public AudioSource _tube2;
    public AudioSource _tube3;
    public AudioSource _tube4;
    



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
                    ActivateTube(hit);
                    Debug.Log(hit);  
                 }
                 
             // Because this sits inside the click branch, the animation starts on the click that
             // sets the last flag and plays again on every later click.
             if(tube1==true&& tube2==true&&tube3==true&&tube4==true){

                   _animator.Play("code");
              
              }                          
        }

        
        // Checked every frame, whether or not there was a click.
        if(tube4==true && done==true){
                Tube4.SetActive(true);
                _tube4.Play();
                done=false;
                smoke3.Stop();
                smoke4.Stop();
            
            }

    
    }
    /// <summary>
    /// Names must match exactly, and the else-if chain gives at most one action per click.
    /// </summary>
    private void ActivateTube(RaycastHit hit) {
        if (hit.transform.gameObject.name=="button1"){
            smoke1.Stop();
            smoke7.Stop();
            Tube1.SetActive(true);
            tube1=true;
            _tube1.Play();
            
        }else if(hit.transform.gameObject.name=="button2"){
             smoke2.Stop();
             smoke5.Stop();
             Tube2.SetActive(true);
             tube2=true;
             _tube2.Play();

             
        }else if(hit.transform.gameObject.name=="button3"){
            smoke0.Stop();
            smoke6.Stop();
            Tube3.SetActive(true);
            tube3=true;
            _tube3.Play();
            
             
        }
         else if(hit.transform.gameObject.name=="column_ruined013"){
             columnHolder.SetActive(false);
        
        }else if (hit.transform.gameObject.CompareTag("Code")) {
            codeClick = true;
        }
    }
}
