/*
 * Hides the laser at start. On the first frame Palanca1.palancaOk is true, it plays the door
 * animation, shows the laser, plays both sounds and sets levels, which Ascension1 checks;
 * hasplayed stops this from repeating.
 */
using UnityEngine;

public class Door_final1 : MonoBehaviour
{
    public Palanca1 script;

    public Animator _animator;

    public GameObject _laser;


    public bool Ok = true; 
    public bool levels;
    private bool hasplayed = false;


    public AudioSource portal;
    public AudioSource laser4;

   

    void Start()
    {
        _laser.SetActive(false);
        laser4.Pause();
        portal.Pause();
    }

    // Update is called once per frame
    void Update()
    {
        if(script.palancaOk==true && hasplayed==false){
            _animator.Play("door");
            portal.Play();
            _laser.SetActive(true);
            laser4.Play();

            hasplayed=true;
            levels=true;   
        }
    }


}
