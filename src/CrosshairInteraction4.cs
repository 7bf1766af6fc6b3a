/*
 * Runs a nine-key ordered sequence puzzle. Each click that hits within 0.5 units goes to isHit,
 * which plays the key sound and lights a key red only if every key before it in the required order
 * is already lit. From the conditions, the order is lgame01, 05, 07, 08, 06, 03, 04, 02, 09. A
 * press out of order clears the flags of that key's predecessors and turns all nine lights black
 * through colors. Once all nine flags are set, Update disables the enemy wall and collider, stops
 * its particles and plays the portal sound, just once.
 */
using UnityEngine;

public class CrosshairInteraction4 : MonoBehaviour
{
    /// <summary>
    /// Each lgN is true while light N is red; isHit sets one only when all the keys before it in
    /// the order are set.
    /// </summary>
    public bool lg1,lg2,lg3,lg4,lg5,lg6,lg7,lg8,lg9;
    /// <summary>
    /// Stops the portal block from running again on every later frame once the puzzle is complete.
    /// </summary>
    private bool hasplayed = false;

    public Color black = Color.black;
    public Color red = Color.red;    
    
    public AudioSource tecla;
    public AudioSource portal;

    public GameObject enemyWall;
    public GameObject enemyCollide;
    public ParticleSystem enemyParticle;

    //nuevas luces
    public MeshRenderer light1;
    public MeshRenderer light2;
    public MeshRenderer light3;
    public MeshRenderer light4;
    public MeshRenderer light5;
    public MeshRenderer light6;
    public MeshRenderer light7;
    public MeshRenderer light8;
    public MeshRenderer light9;


   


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
                     isHit(hit);
                     Debug.Log(hit);  
                     // The completion check is the else of the mouse-down test, so it runs on a
                     // frame with no click, normally the frame after the ninth key is pressed.
                     return;
                 }
             
                                         
            
        }else if(lg1==true&& lg5==true && lg7==true && lg8==true && lg6==true&&lg3==true&&lg4==true&&lg2==true&&lg9==true){
                    
                 if(hasplayed==false){
                        enemyWall.SetActive(false);
                    enemyCollide.SetActive(false);
                    enemyParticle.Stop();
                
                    portal.Play();
                    hasplayed = true;
                 }

              
              }

        

    
    }

    /// <summary>
    /// Each click matches at most one name. Example: pressing 01, 05, 07 lights three keys;
    /// pressing 06 next fails because lg8 is false, so lg1, lg5, lg7 and lg8 are cleared and every
    /// light goes black.
    /// </summary>
    private void isHit(RaycastHit hit){
        
        
        
        // lgame01 has no precondition, so it always lights and is how a new attempt starts.
        if(hit.transform.gameObject.name == "lgame01")
        {   
            tecla.Play();
            lg1=true;
            light1.material.color = red;
        }

        if(hit.transform.gameObject.name == "lgame02")
        {   
             tecla.Play();
            // Eighth in the order, so it needs the seven earlier keys.
            if(lg1==true && lg5==true && lg7==true && lg8==true && lg6==true&&lg3==true&&lg4==true){
                lg2=true;
                light2.material.color = red;  
            } else{
                // Only this key's predecessors are cleared, but no later key can be set without
                // them, so the attempt must start again from lgame01.
                lg1=false;
                lg5=false;
                lg7=false;
                lg8=false;
                lg6=false;
                lg4=false;
                lg3=false;
                colors();

            }
        }

        if(hit.transform.gameObject.name == "lgame03")
        {   
             tecla.Play();
            if(lg1==true && lg5==true && lg7==true && lg8==true && lg6==true){
                lg3=true;
                light3.material.color = red; 
            } else{
                lg1=false;
                lg5=false;
                lg7=false;
                lg8=false;
                lg6=false;
                colors();
            }
        }

        if(hit.transform.gameObject.name == "lgame04")
        {   
             tecla.Play();
             if(lg1==true && lg5==true && lg7==true && lg8==true && lg6==true&&lg3==true){
                lg4=true; 
                light4.material.color = red;
            } else{
                lg1=false;
                lg5=false;
                lg7=false;
                lg8=false;
                lg6=false;
                lg3=false;
                colors();

            }
        }


        if(hit.transform.gameObject.name == "lgame05")
        {   
             tecla.Play();
             // Second in the order. The else branch only runs when lg1 is already false, so in
             // practice it just blacks the lights.
             if(lg1==true){
                lg5=true;
                light5.material.color = red;
             } else{
                lg1=false;
                colors();
             }
        }


        if(hit.transform.gameObject.name == "lgame06")
        {   
             tecla.Play();
             if(lg1==true && lg5==true && lg7==true && lg8==true ){
                lg6=true;
                light6.material.color = red;
             } else{
                lg1=false;
                lg5=false;
                lg7=false;
                lg8=false;
                colors();
             }
        }

        if(hit.transform.gameObject.name == "lgame07")
        {   
             tecla.Play();
             if(lg1==true && lg5==true){
                lg7=true;
                light7.material.color = red;
             } else{
                lg1=false;
                lg5=false;
                colors();
             }
        }

        if(hit.transform.gameObject.name == "lgame08")
        {   
             tecla.Play();
             if(lg1==true && lg5==true && lg7==true){
                lg8=true;
                light8.material.color = red;
             } else{
                lg1=false;
                lg5=false;
                lg7=false;
                colors();
             }
        }

        if (hit.transform.gameObject.name == "lgame09")
        {
            tecla.Play();
            // Last in the order and needs all eight others; setting it completes the condition
            // that Update checks.
            if (lg1 == true && lg5 == true && lg7 == true && lg8 == true && lg6 == true && lg3 == true && lg4 == true && lg2 == true)
            {
                lg9 = true;
                light9.material.color = red;
            }
            else
            {
                lg1 = false;
                lg5 = false;
                lg7 = false;
                lg8 = false;
                lg6 = false;
                lg3 = false;
                lg4 = false;
                lg2 = false;
                colors();
            }
        }
    }

    // poner todas las luces en negro
        
       private void colors()
        {
            light1.material.color = black;
            light2.material.color = black;
            light3.material.color = black;
            light4.material.color = black;
            light5.material.color = black;
            light6.material.color = black;
            light7.material.color = black;
            light8.material.color = black;
            light9.material.color = black;
        }
    
}
