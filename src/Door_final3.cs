/*
 * Polls InputFieldLvl3.finished and, once it is true, plays the door animation and portal sound
 * and sets level3, which Ascension3 needs; hasplayed limits this to one time.
 */
using UnityEngine;

public class Door_final3 : MonoBehaviour
{
    public InputFieldLvl3 script;
    public Animator _animator;

    public AudioSource soPortal;

    public bool level3;


    private bool hasplayed = false;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
       
        if (script.finished == true && hasplayed==false)
        {

            _animator.Play("door");
            soPortal.Play();
            level3 = true;
            hasplayed = true;
           
        }
    }
}
